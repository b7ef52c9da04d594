/*
 * Moves print layouts and their header data between in-memory objects and a compound storage file,
 * reached through ComStorage as a root storage, a per-system substorage and a named data
 * substorage (RFDData, RFDHeaderInfo or RFDAdditionalData). RFDStorageBase resolves the file path,
 * opens that three-level chain in read-only or read-write mode, and releases it in Dispose after
 * giving derived classes a DisposeImpl hook. Writer classes truncate a named stream and fill it
 * through FormFiling, RFDHInfoFiling or RFDAddDataFiling, and reader classes open an existing
 * stream and decode it the same way. The header substorage also holds a number-to-name table in
 * HIStorageInfo.dat, which RFDHeaderInfoStorageManager extends as headers are written and saves
 * when disposed, and which the list reader uses to visit header streams in number order.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Obtato.CommonApp.Print.Log;
using static Obtato.CommonApp.Print.Win32Wrapper.OLEWrapper;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// RFDストレージベースクラス
    /// </summary>
    public abstract class RFDStorageBase : IDisposable
    {
        /// <summary>
        /// 書式データストレージ名
        /// </summary>
        protected const string RFDDataString = "RFDData";

        /// <summary>
        /// ヘッダ情報ストレージ名
        /// </summary>
        protected const string RFDHeaderInfoString = "RFDHeaderInfo";

        /// <summary>
        /// 追加データストレージ名
        /// </summary>
        protected const string RFDAdditionalDataString = "RFDAdditionalData";

        /// <summary>
        /// ヘッダー情報ストレージ用ストレージ名
        /// </summary>
        protected const string HeaderInfoStorageInfo = "HIStorageInfo.dat";

        /// <summary>
        /// 最上位ストレージ
        /// </summary>
        protected ComStorage root;

        /// <summary>
        /// システムストレージ
        /// </summary>
        protected ComStorage sysstrg;

        /// <summary>
        /// データストレージ
        /// </summary>
        protected ComStorage filestrg;

        /// <summary>
        /// データ構築用コンストラクタ
        /// </summary>
        /// <param name="r">最上位ストレージ</param>
        /// <param name="s">システムストレージ</param>
        /// <param name="f">ファイルストレージ</param>
        protected RFDStorageBase(ComStorage r, ComStorage s, ComStorage f)
        {
            // This constructor opens nothing itself and stores the references as given, nulls
            // included, so this object's Dispose will also dispose storages that the caller
            // opened.
            root = r;
            sysstrg = s;
            filestrg = f;
        }

        /// <summary>
        /// 簡易データ読み込み用コンストラクタ
        /// </summary>
        /// <param name="filePath">RFDデータファイルのフルパス</param>
        /// <param name="systemName">RFDの所属で使われているシステム名</param>
        /// <param name="dataName">データのストレージ名</param>
        protected RFDStorageBase(string filePath, string systemName, string dataName)
            : this(filePath, systemName, dataName, null, false)
        {
        }

        /// <summary>
        /// 簡易データ読み込み用コンストラクタ(検索パス)
        /// </summary>
        /// <param name="filePath">RFDデータファイルのフルパス</param>
        /// <param name="systemName">RFDの所属で使われているシステム名</param>
        /// <param name="dataName">データのストレージ名</param>
        /// <param name="search">特定ストレージ数ディレクトリパス検索用</param>
        protected RFDStorageBase(string filePath, string systemName, string dataName, IEnumerable<string> search)
            : this(filePath, systemName, dataName, search, false)
        {
        }
        /// <summary>
        /// RFDデータファイルのストレージ参照を簡易に取得するコンストラクタ
        /// </summary>
        /// <param name="filePath">RFDデータファイルのフルパス</param>
        /// <param name="systemName">RFDの所属で使われているシステム名</param>
        /// <param name="dataName">データのストレージ名</param>
        /// <param name="readOnlyFlg">読み取り専用スイッチ</param>
        protected RFDStorageBase(string filePath,
            string systemName, string dataName,IEnumerable<string> search,bool readOnlyFlg)
        {
            // With a search list, the first directory for which Path.Combine(directory, filePath)
            // names an existing file wins. For search {"dirA", "dirB"} and a file present only
            // under dirB, filePath becomes Path.Combine("dirB", filePath). When no directory
            // matches, or the list is empty, filePath is used unchanged.
            if (search != null)
            {
                string novelpath = search.FirstOrDefault((path) => File.Exists(Path.Combine(path, filePath)));

                if (!String.IsNullOrEmpty(novelpath))
                {
                    filePath = Path.Combine(novelpath, filePath);
                }
            }

            // Read-only mode opens each level only after checking that it exists. A missing file,
            // system substorage or data substorage therefore leaves that field and every lower one
            // null instead of failing, which is why the derived classes test filestrg for null.
            if (readOnlyFlg)
            {
                if (File.Exists(filePath))
                {
                    root = ComStorage.OpenStorage(null, filePath, STGM.DIRECT);
                }
                if (root != null && root.IsExistSubStorage(systemName))
                {
                    sysstrg = root.OpenSubStorage(systemName);
                }
                if (sysstrg != null && sysstrg.IsExistSubStorage(dataName))
                {
                    filestrg = sysstrg.OpenSubStorage(dataName);
                }
            }
            else
            {
                // Read-write mode opens the file with READWRITE and then each substorage by name,
                // without checking first whether it exists. A null at any level stops the chain
                // and leaves the lower fields null.
                root = ComStorage.OpenStorage(null, filePath, STGM.READWRITE);
                if (root != null)
                {
                    sysstrg = root.OpenSubStorage(systemName);
                }
                if (sysstrg != null)
                {
                    filestrg = sysstrg.OpenSubStorage(dataName);
                }
            }
        }

        /// <summary>
        /// オブジェクトの解放
        /// </summary>
        public void Dispose()
        {
            // DisposeImpl runs before any storage is disposed, so derived classes can still write
            // through their streams; RFDHeaderInfoStorageManager relies on this to save its name
            // table.
            DisposeImpl();

            if (root != null)
            {
                root.Dispose();
            }

            if (sysstrg != null)
            {
                sysstrg.Dispose();
            }

            if (filestrg != null)
            {
                filestrg.Dispose();
            }

            // Tells the runtime not to run a finalizer for this object once its storages have been
            // released.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 派生クラスで行うオブジェクトの解放
        /// </summary>
        public virtual void DisposeImpl()
        {
        }
    }

    /// <summary>
    /// RFDのストレージ管理クラス
    /// </summary>
    public class RFDBinarize : RFDStorageBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filePath">RFDバイナリファイル名</param>
        /// <param name="systemName">ストレージシステム名</param>
        public RFDBinarize(string filePath, string systemName)
            : base(filePath, systemName, RFDDataString)
        {
        }

        /// <summary>
        /// RFDのバイナリ化
        /// </summary>
        /// <param name="rfdname">ストレートファイル名</param>
        /// <param name="form">書式情報</param>
        /// <param name="saveXml">XMLとして保存するならtrue</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool Binarize(string rfdname, Frame.Form form , bool saveXml)
        {
            bool bRet = false;
            // The data file could not be opened, so there is nowhere to store the layout.
            if (filestrg == null)
            {
                return bRet;
            }
            // The stream named rfdname is truncated to zero before FormFiling writes to it, so a
            // shorter layout does not leave bytes from an earlier, longer one at its end.
            IStream strm = filestrg.GetStream(rfdname);
            strm.SetSize(0);
            FormFiling filing = new FormFiling(strm);
            bRet = filing.PutForm(form);
            ComStorage.CloseStream(strm);

            if (bRet)//書式の保存に成功
            {
                // The extension data is saved beside the layout as UTF-8 text, in a stream named
                // after rfdname without its extension plus ".xml"; for example, "Sales.rfd" gives
                // "Sales.xml". It is written only after the layout itself was stored successfully.
                if (saveXml)
                {
                    IStream xmlstream = filestrg.GetStream(Path.GetFileNameWithoutExtension(rfdname) + ".xml");
                    xmlstream.SetSize(0);

                    byte[] buffer = Encoding.UTF8.GetBytes(form.ExtendData.ToString());
                    xmlstream.Write(buffer, buffer.Length, IntPtr.Zero);

                    ComStorage.CloseStream(xmlstream);
                }
            }
            return bRet;
        }
    }

    /// <summary>
    /// RFDをバイナリ化するためのクラス
    /// </summary>
    public class RFDBinaryForming : RFDStorageBase
    {
        /// <summary>
        /// 書式ストリーム
        /// </summary>
        private IStream stream;

        /// <summary>
        /// 書式名
        /// </summary>
        private string rfdname;

        /// <summary>
        /// 書式
        /// </summary>
        Frame.Form form;

        /// <summary>
        /// 基準スケーリング
        /// </summary>
        int bscale;

        /// <summary>
        /// 読み込み専用か否か
        /// </summary>
        private bool readOnly;

        /// <summary>
        /// Rfdをバイナリ化するためのクラスのコンストラクタ
        /// </summary>
        /// <param name="filePath">RFDデータファイルのパス</param>
        /// <param name="systemName">システム名</param>
        /// <param name="rfdName">書式名</param>
        /// <param name="search">検索パスリスト</param>
        /// <param name="form">書式</param>
        /// <param name="basescale">基準スケーリング</param>
        /// <param name="readOnly">読み込み専用か否か</param>
        public RFDBinaryForming(string filePath, string systemName, string rfdName,
            IEnumerable<string> search, Frame.Form form, int basescale,bool readOnly)
            : base(filePath, systemName, RFDDataString, search, readOnly)
        {
            // By this point the base constructor has opened the storages, read-only or read-write
            // according to the flag. The layout stream is opened below and stays open until
            // Forming runs.
            this.readOnly = readOnly;
            this.form = form;
            this.bscale = basescale;
            this.rfdname = rfdName;


            // stream stays null when the data substorage could not be opened, and Forming reports
            // that case as an error.
            if (filestrg != null)
            {
                this.stream = filestrg.GetStream(rfdName);
            }
        }

        /// <summary>
        /// 書式フォーム情報生成
        /// </summary>
        /// <returns></returns>
        public bool Forming()
        {
            // Fills the given form from the stored layout at scale bscale, then attaches any
            // extension XML. The layout stream is closed in the finally block whichever way
            // GetForm ends, so each instance can read its layout only once.
            bool bRet = false;

            if (stream == null || form == null)
            {
                Logger.Error("streamまたはformがnullです。\n" + Environment.StackTrace);
                return bRet;
            }

            // 各フォーム情報を詰める
            FormFiling f = new FormFiling(stream);
            try
            {
                bRet = f.GetForm(form, bscale);

                if (!bRet)
                {
                    Logger.Error("FormFiling.GetFormがnullを返しました。\n" + Environment.StackTrace);
                    return bRet;
                }
            }
            finally
            {
                ComStorage.CloseStream(stream);
            }

            // 書式にアドオン専用領域としての拡張属性情報を追加
            form.ExtendData = new XDocument();

            // ExtendData was just reset to an empty XDocument. It stays empty when no "<name>.xml"
            // stream exists, when that stream has zero size, or when its text fails to parse.
            string xmlname = Path.GetFileNameWithoutExtension(rfdname) + ".xml";
            // filestrg cannot be null here, because stream is only assigned when filestrg was
            // non-null, and a null stream returned earlier.
            if (filestrg.IsExistStream(xmlname))
            {
                IStream xmlstream = filestrg.GetStream(xmlname);

                System.Runtime.InteropServices.ComTypes.STATSTG stat;
                // Stat reports the stream size in cbSize, which sizes the buffer so that the whole
                // document is read in a single call.
                xmlstream.Stat(out stat, 0);

                try
                {
                    // 拡張データの取得
                    if (stat.cbSize != 0)
                    {
                        byte[] buffer = new byte[stat.cbSize];

                        xmlstream.Read(buffer, (int)stat.cbSize, IntPtr.Zero);

                        // BOM付きUTF8文字列は用語できないので文字列変換する前に、
                        // 先頭3バイトをチェックして、BOM付きだったら除去する。
                        byte[] bom = new byte[] { 0xEF, 0xBB, 0xBF };
                        if (buffer[0] == bom[0] && buffer[1] == bom[1] && buffer[2] == bom[2])
                        {
                            buffer = buffer.Skip(3).ToArray();
                        }

                        string extendstring = Encoding.UTF8.GetString(buffer);

                        form.ExtendData = XDocument.Parse(extendstring);
                    }
                }
                catch (XmlException xe)
                {
                    // An XmlException is logged and swallowed, and Forming still returns true with
                    // an empty ExtendData, because the layout itself was read.
                    Logger.Error("", xe);
                }

                ComStorage.CloseStream(xmlstream);
            }

            // Reaching this point means GetForm succeeded, and an XML parse error does not change
            // the result.
            return true;
        }
    }

    /// <summary>
    /// ヘッダ情報格納ストレージ管理クラス（リードオンリー）
    /// </summary>
    public class RFDHeaderInfoStorageManagerReadOnly : RFDStorageBase
    {
        /// <summary>
        /// ストレージ管理情報ストリーム
        /// </summary>
        protected IStream stream;

        /// <summary>
        /// RFD番号-RFD書式名対応テーブル
        /// </summary>
        protected Dictionary<int, string> infolist;

        /// <summary>
        /// ストレージ管理情報ストリームの読み込み
        /// </summary>
        /// <param name="stream">ストレージ管理情報の読み込み</param>
        /// <param name="list">RFD番号-RFD書式名対応テーブル</param>
        protected void readHIStorageInfo(IStream stream,
            Dictionary<int, string> list)
        {
            // The table layout is an Int32 entry count, followed for each entry by an Int32
            // number, an Int32 byte length and that many CP932 bytes of name, with integers in
            // BitConverter's byte order. writeHIStorageInfo produces the same layout.
            Int32 count = 0;
            byte[] buf;
 
            // 文字コードはシフトJISのCP932固定。
            // JISは0x1Bも使うため、データ中に0x1Bが現れると文字コードが誤判定される可能性がある。
            Encoding encoding = Encoding.GetEncoding(932);

            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // 先頭にファイル数を記録
            stream.Seek(0, 0, IntPtr.Zero);
            buf = new byte[sizeof(Int32)];
            stream.Read(buf, sizeof(Int32), IntPtr.Zero);
            count = BitConverter.ToInt32(buf, 0);

            // For a count of 2, the loop consumes 4 + 4 + len0 bytes for the first entry and then
            // 4 + 4 + len1 bytes for the second. A count of zero or less reads nothing further.
            for (int i = 0; i < count; i++)
            {
                Int32 nbr = -1;
                Int32 len = 0;

                // 番号を取得
                buf = new byte[sizeof(Int32)];
                stream.Read(buf, sizeof(Int32), IntPtr.Zero);
                nbr = BitConverter.ToInt32(buf, 0);

                // 名前の準備
                stream.Read(buf, sizeof(Int32), IntPtr.Zero);
                // buf is still four bytes long after the number was read, so the read above
                // refills it with the name length. A new buffer of exactly len bytes is then made
                // for the name.
                len = BitConverter.ToInt32(buf, 0);

                // 名前を取得
                buf = new byte[len];
                stream.Read(buf, len, IntPtr.Zero);

                string str = encoding.GetString(buf);

                // Indexer assignment means that a number appearing twice keeps the later name
                // instead of throwing.
                list[nbr] = str;
            }
        }

        /// <summary>
        ///  ヘッダ情報格納ストレージ管理クラス（リードオンリー）用コンストラクタ
        /// </summary>
        /// <param name="filePath">RFDデータファイルのフルパス</param>
        /// <param name="systemName">RFDデータファイルのシステム名</param>
        /// <param name="dataName">データのストレージ名</param>
        /// <param name="search">検索用パス</param>
        /// <param name="readOnlyFlg">リードオンリー可否true:リードオンリー</param>
        protected RFDHeaderInfoStorageManagerReadOnly(string filePath, 
            string systemName, string dataName, IEnumerable<string> search, bool readOnlyFlg)
            : base(filePath, systemName, dataName, search, readOnlyFlg)
        {
        }

        /// <summary>
        /// ヘッダ情報格納ストレージ管理クラス内データ初期化
        /// </summary>
        protected virtual void Init()
        {
            // The read-only Init opens the table only if HIStorageInfo.dat already exists.
            // Otherwise stream and infolist stay null, and the lookups below behave as if the
            // table were empty.
            if (filestrg != null && filestrg.IsExistStream(HeaderInfoStorageInfo))
            {
                stream = filestrg.GetStream(HeaderInfoStorageInfo);
            }

            if (stream != null)
            {
                infolist = new Dictionary<int, string>();

                readHIStorageInfo(stream, infolist);
            }
        }

        /// <summary>
        ///  ヘッダ情報格納ストレージ管理クラス（リードオンリー）用コンストラクタ
        /// </summary>
        /// <param name="filePath">RFDデータファイルのフルパス</param>
        /// <param name="systemName">RFDデータファイルのシステム名</param>
        public RFDHeaderInfoStorageManagerReadOnly(string filePath, string systemName)
            : base(filePath, systemName, RFDHeaderInfoString, null, true)
        {
            // Init is virtual. RFDHeaderInfoStorageManager's path-based constructor chains to the
            // protected constructor, which never calls Init, and then calls its own override
            // instead.
            Init();
        }

        /// <summary>
        ///  ヘッダ情報格納ストレージ管理クラス（リードオンリー）用コンストラクタ
        /// </summary>
        /// <param name="r">最上位ストレージ</param>
        /// <param name="s">システムストレージ</param>
        /// <param name="f">ファイルストレージ</param>
        public RFDHeaderInfoStorageManagerReadOnly(ComStorage r, ComStorage s, ComStorage f) : base(r,s,f)
        {
            // Because Init is virtual, RFDHeaderInfoStorageManager's (r, s, f) overload reaches
            // this call and runs the derived override. That override opens HIStorageInfo.dat even
            // when it does not exist yet and records that fact in newstream.
            Init();
        }

        /// <summary>
        /// 番号からのRFD書式名の取得
        /// </summary>
        /// <param name="id">RFD番号</param>
        /// <param name="name">RFD書式名</param>
        public void GetInfoNameFromNumber(int id, ref string name)
        {
            // name is left unchanged when the number is unknown or no table was loaded, so the
            // caller's initial value serves as the fallback.
            if (infolist != null && infolist.ContainsKey(id))
            {
                name = infolist[id];
            }
        }

        /// <summary>
        /// 番号でソートされたRFD書式名を取得
        /// </summary>
        /// <returns>RFD書式名</returns>
        public IEnumerable<string> GetInfoSortedNames()
        {
            if (infolist != null && infolist.Count > 0)
            {
                // Names come back ordered by number; for example, {2:"C", 0:"A", 1:"B"} yields A,
                // B, C. The query is lazy and reads infolist only when it is enumerated.
                return infolist.OrderBy((items) => items.Key).Select((items) => items.Value);
            }
            return new List<string>();
        }
    }

    /// <summary>
    /// ヘッダ情報格納ストレージ管理クラス
    /// </summary>
    public class RFDHeaderInfoStorageManager : RFDHeaderInfoStorageManagerReadOnly
    {
        /// <summary>
        /// データ識別可否
        /// </summary>
        private bool newData;

        /// <summary>
        /// ストレージ準備可否
        /// </summary>
        private bool newstream;

        /// <summary>
        /// ストレージ管理情報ストリームの保存
        /// </summary>
        /// <param name="stream">ストレージ管理情報ストリーム</param>
        /// <param name="list">RFD番号-RFD書式名対応テーブル</param>
        private void writeHIStorageInfo(IStream stream, 
            IEnumerable<KeyValuePair<int, string>> list)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // An existing table stream is truncated first, so a shorter table leaves no trailing
            // entries. A stream that did not exist before Init is not truncated.
            if (!newstream)
            {
                stream.SetSize(0);
            }
            // Example: {0:"A", 1:"BC"}, with single-byte characters, writes 4 + (4+4+1) + (4+4+2)
            // = 23 bytes. Entries are written in the dictionary's enumeration order, and the
            // reader keys them by number.
            Int32 count = list.Count();

            // 文字コードはシフトJISのCP932固定。
            // JISは0x1Bも使うため、データ中に0x1Bが現れると文字コードが誤判定される可能性がある。
            Encoding encoding = Encoding.GetEncoding(932);

            // 先頭にファイル数を記録
            stream.Seek(0, 0, IntPtr.Zero);
            stream.Write(BitConverter.GetBytes(count), sizeof(Int32), IntPtr.Zero);

            foreach (var item in list)
            {
                stream.Write(BitConverter.GetBytes(item.Key), sizeof(Int32), IntPtr.Zero);

                // 名前の準備
                byte[] rfdnamebytes = encoding.GetBytes(item.Value);

                // 名前のバイト数を記録
                stream.Write(BitConverter.GetBytes(rfdnamebytes.Length), sizeof(Int32), IntPtr.Zero);

                // 名前を出力
                stream.Write(rfdnamebytes, rfdnamebytes.Length, IntPtr.Zero);
            }
        }

        /// <summary>
        /// 書式情報格納ストレージ管理クラス内データ初期化
        /// </summary>
        protected override void Init()
        {
            // newstream records whether HIStorageInfo.dat was absent before GetStream, and an
            // absent table is not read. Whenever the stream opened, infolist starts as a
            // dictionary, so names can be added to it.
            newData = false;
            newstream = false;

            if (filestrg != null)
            {
                newstream = !filestrg.IsExistStream(HeaderInfoStorageInfo);
                stream = filestrg.GetStream(HeaderInfoStorageInfo);
            }

            if (stream != null)
            {
                infolist = new Dictionary<int, string>();

                if (!newstream)
                {
                    readHIStorageInfo(stream, infolist);
                }
            }
        }

        /// <summary>
        /// ヘッダ情報格納ストレージ管理クラス用コンストラクタ
        /// </summary>
        /// <param name="filePath">RFDデータファイルのフルパス</param>
        /// <param name="systemName">RFDデータファイルのシステム名</param>
        public RFDHeaderInfoStorageManager(string filePath, string systemName)
            : base(filePath, systemName, RFDHeaderInfoString, null,false)
        {
            // The protected base constructor used here does not call Init, so Init is called here
            // exactly once, after the storages are open in read-write mode.
            Init();
        }

        /// <summary>
        /// ヘッダ情報格納ストレージ管理クラス用コンストラクタ
        /// </summary>
        /// <param name="r">最上位ストレージ</param>
        /// <param name="s">システムストレージ</param>
        /// <param name="f">ファイルストレージ</param>
        public RFDHeaderInfoStorageManager(ComStorage r, ComStorage s, ComStorage f)
            : base(r,s,f)
        {
        }

        /// <summary>
        /// 派生クラスで行うオブジェクトの解放
        /// </summary>
        public override void DisposeImpl()
        {
            // The table is written only when SetInfoNameNumber has added a name. A failed write is
            // logged and swallowed so that Dispose still goes on to release the storages.
            if (newData && infolist != null)
            {
                try
                {
                    writeHIStorageInfo(stream, infolist);
                }
                catch (Exception e)
                {
                    Logger.Error("", e);
                }
            }
        }

        /// <summary>
        /// RFDヘッダ出力用の書式名を格納する領域確保
        /// </summary>
        /// <param name="name">RFD書式名</param>
        public void SetInfoNameNumber(string name)
        {
            // Each new name gets the next number, which is the current count: with {0:"A", 1:"B"},
            // adding "C" stores 2:"C". A name already present is ignored, so binarizing the same
            // layout again keeps its number. Nothing is added when no table stream could be
            // opened.
            if (infolist != null && !infolist.ContainsValue(name))
            {
                infolist.Add(infolist.Count(), name);
                newData = true;
            }
        }
    }

    /// <summary>
    /// RFDヘッダー情報をバイナリ化するためのクラス
    /// </summary>
    public class RFDHeaderInfoBinarize : RFDStorageBase
    {
        /// <summary>
        /// ストレージ管理情報クラス
        /// </summary>
        private RFDHeaderInfoStorageManager manager;
        /// <summary>
        /// RFDヘッダー情報をバイナリ化するためのクラスのコンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="systemName">システム名</param>
        public RFDHeaderInfoBinarize(string filePath, string systemName)
            : base(filePath, systemName, RFDHeaderInfoString)
        {
            // The manager shares this object's three storages instead of opening the file again.
            // It is created only when the header substorage was opened.
            if (filestrg != null)
            {
                manager = new RFDHeaderInfoStorageManager(root, sysstrg, filestrg);
            }
        }

        /// <summary>
        /// 派生クラスで行うオブジェクトの解放
        /// </summary>
        public override void DisposeImpl()
        {
            if (manager != null)
            {
                // Disposing the manager saves any names registered during Binarize into
                // HIStorageInfo.dat.
                manager.Dispose();
                manager = null;
            }
        }

        /// <summary>
        /// RFDをバイナリ化する処理
        /// </summary>
        /// <param name="rfdName">RFD名</param>
        /// <param name="list">ヘッダ情報リスト</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool Binarize(string rfdName, RFHValueList list)
        {
            bool bRet = false;

            if (filestrg != null)
            {
                // The header stream is truncated, and the name is registered in the number table,
                // before the header values are written. The registration reaches the file only
                // when this object is disposed.
                IStream strm = filestrg.GetStream(rfdName);
                strm.SetSize(0);
                if (manager != null)
                {
                    manager.SetInfoNameNumber(rfdName);
                }
                RFDHInfoFiling filing = new RFDHInfoFiling(strm);
                bRet = filing.PutInfo(list);
                ComStorage.CloseStream(strm);
            }

            return bRet;
        }
    }

    /// <summary>
    /// RFDヘッダー情報をバイナリ読み込むためのクラス
    /// </summary>
    public class RFDHeaderBinaryReader : RFDStorageBase
    {
        /// <summary>
        /// RFDヘッダー情報用ストリーム
        /// </summary>
        private IStream stream;
        /// <summary>
        /// RFDヘッダー情報をバイナリ読み込むためのクラスのコンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="systemName">システム名</param>
        /// <param name="rfdName">RFDデータ名</param>
        /// <param name="search">検索パスリスト</param>
        public RFDHeaderBinaryReader(string filePath, string systemName, 
            string rfdName, IEnumerable<string> search)
            : base(filePath, systemName, RFDHeaderInfoString, search, true)
        {
            // The stream is opened only if it exists. Otherwise Reading returns false without
            // touching list.
            if (filestrg != null && filestrg.IsExistStream(rfdName))
            {
                stream = filestrg.GetStream(rfdName);
            }
        }

        /// <summary>
        /// RFDをバイナリ読み込みする処理
        /// </summary>
        /// <param name="list">ヘッダ情報リスト</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool Reading(RFHValueList list)
        {
            if (stream != null)
            {
                RFDHInfoFiling filing = new RFDHInfoFiling(stream);
                return filing.GetInfo(ref list);
            }
            return false;
        }
    }
    /// <summary>
    /// RFDヘッダーリスト情報をバイナリ読み込むためのクラス
    /// </summary>
    public class RFDHeaderListBinaryReader : RFDStorageBase
    {
        /// <summary>
        /// ストレージ管理情報クラス
        /// </summary>
        private RFDHeaderInfoStorageManagerReadOnly manager;

        /// <summary>
        /// RFDヘッダー情報をバイナリ読み込むためのクラスのコンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="systemName">システム名</param>
        /// <param name="search">検索パスリスト</param>
        public RFDHeaderListBinaryReader(string filePath, string systemName,
            IEnumerable<string> search)
            : base(filePath, systemName, RFDHeaderInfoString, search, true)
        {
            // The manager loads the number table from the same open storages and is created only
            // when the header substorage exists.
            if (filestrg != null)
            {
                manager = new RFDHeaderInfoStorageManagerReadOnly(root, sysstrg, filestrg);
            }
        }
        /// <summary>
        /// 派生クラスで行うオブジェクトの解放
        /// </summary>
        public override void DisposeImpl()
        {
            if (manager != null)
            {
                manager.Dispose();
                manager = null;
            }

        }

        /// <summary>
        /// RFDをバイナリ読み込みする処理
        /// </summary>
        /// <param name="list">ヘッダ情報リスト</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool Reading(RFDHeaderInfoList list)
        {
            bool bRet = false;
            if (filestrg != null)
            {
                // Streams are requested in table-number order, so list receives headers in the
                // order their names were first registered. manager is non-null here because it was
                // created whenever filestrg was non-null. A stream that fails to decode is
                // skipped, yet bRet still becomes true, because the result only reports whether
                // any stream was visited.
                foreach (var strmval in filestrg.EnumStream(manager.GetInfoSortedNames()))
                {
                    RFHValueList rfhval = new RFHValueList();
                    RFDHInfoFiling filing = new RFDHInfoFiling(strmval.Value);
                    if (filing.GetInfo(ref rfhval))
                    {
                        rfhval.RFDName = strmval.Key;
                        list.Add(rfhval);
                    }
                    bRet = true;
                }
            }

            return bRet;
        }
    }

    /// <summary>
    /// RFDの追加データをバイナリ化するためのクラス
    /// </summary>
    public class RFDAdditionalDataWriter : RFDStorageBase
    {
        /// <summary>
        /// RFDAdditionalDataをバイナリ化するためのクラスのコンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="systemName">システム名</param>
        public RFDAdditionalDataWriter(string filePath, string systemName)
            : base(filePath, systemName, RFDAdditionalDataString)
        {
        }

        /// <summary>
        /// RFDをバイナリ化する処理
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="datapath">データファイルパス</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool Write(string dataName, IEnumerable<string> datapath)
        {
            // Copies a file found on the search paths into the stream named dataName. The file
            // name and the stream name are the same string.
            IStream strm = null;

            if(filestrg == null)
            {
                Logger.Error("filestrgがnullです。\n" + Environment.StackTrace);
                return false;
            }

            strm = filestrg.GetStream(dataName);

            if (strm == null)
            {
                Logger.Error("ComStrage.GetStreamがnullを返しました。\n" + Environment.StackTrace);
                return false;
            }

            try
            {
                // 重複するファイルが存在する場合，先に指定したディレクトリにおいて存在するファイルが使用される
                var da = datapath.FirstOrDefault((path) => File.Exists(Path.Combine(path,dataName)));

                // When no directory holds the file, false is returned, and the finally block still
                // closes the stream.
                if(da == null)
                {
                    Logger.Error("データファイルが見つかりません。\n" + Environment.StackTrace);
                    return false;
                }

                RFDAddDataFiling filing = new RFDAddDataFiling();

                try
                {
                    // Truncation happens inside this try, so an error during either truncation or
                    // copying is logged and reported as false.
                    strm.SetSize(0);
                    filing.PutData(strm, Path.Combine(da,dataName));
                }
                catch (Exception e)
                {
                    Logger.Error("", e);
                    return false;
                }

                return true;
            }
            finally
            {
                // Every return after the stream was obtained passes through here, so the stream is
                // closed on success and on failure alike.
                ComStorage.CloseStream(strm);
            }
        }
    }

    /// <summary>
    /// RFDの追加データをバイナリからデータに戻すためのクラス
    /// </summary>
    public class RFDAdditionalDataReader : RFDStorageBase
    {
        /// <summary>
        /// 書式ストリーム
        /// </summary>
        private IStream stream;

        /// <summary>
        /// RFDをバイナリ化するためのクラスのコンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="systemName">システム名</param>
        /// <param name="search">検索パス</param>
        public RFDAdditionalDataReader(string filePath, string systemName,IEnumerable<string> search)
            : base(filePath, systemName, RFDAdditionalDataString, search, true)
        {
        }

        /// <summary>
        /// RFDをバイナリから復元する処理
        /// </summary>
        /// <param name="dataname">データ名</param>
        public IStream GetAddDataStrm(string dataname)
        {
            // Each call first closes the stream from the previous call, so a stream returned
            // earlier must not be used after the next call. The field is replaced only when
            // dataname exists.
            if (filestrg != null)
            {
                ComStorage.CloseStream(stream);
                if (filestrg.IsExistStream(dataname))
                {
                    stream = filestrg.GetStream(dataname);
                }
            }

            return stream;
        }
    }

    /// <summary>
    /// RFDのバイナリ化クラス
    /// </summary>
    public class RFDHInfoFiling : FilingCommon
    {
        /// <summary>
        /// ストリーム（バイナリ化した書式の読み書き用）
        /// </summary>
        private IStream cstream;

        /// <summary>
        /// ヘッダー情報バイナリ化
        /// </summary>
        /// <param name="info">ヘッダー情報</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        private bool InfoWrite(RFDHeaderInfo info)
        {
            // ヘッダ情報の文字数を記録
            WriteData(info.str);

            // オブジェクトの属性の記録
            WriteData((int)info.type);

            // Only the three listed types write a value; any other type writes just the name and
            // the type, and InfoRead reads those same fields back. A boolean takes one byte, 1 or
            // 0.
            switch (info.type)
            {
                case RFHValueType.rfhString:
                    WriteData((string)info.val);
                    break;
                case RFHValueType.rfhInteger:
                    WriteData((int)info.val);
                    break;
                case RFHValueType.rfhBoolean:
                    WriteData((byte)((bool)info.val ? 1 : 0));
                    break;
            }
            return true;
        }

        /// <summary>
        /// ヘッダ情報の読み込み
        /// </summary>
        /// <returns></returns>
        private bool InfoRead(ref RFDHeaderInfo info)
        {
            // ヘッダ情報の読み込み
            ReadData(ref info.str);

            // オブジェクトの属性の読み込み
            int val = 0;
            ReadData(ref val);
            info.type = (RFHValueType)val;

            // Mirrors InfoWrite field by field. Any nonzero boolean byte reads as true.
            switch (info.type)
            {
                case RFHValueType.rfhString:
                    string str = "";
                    ReadData(ref str);
                    info.val = str;
                    break;
                case RFHValueType.rfhInteger:
                    int l = 0;
                    ReadData(ref l);
                    info.val = l;
                    break;
                case RFHValueType.rfhBoolean:
                    byte b = 0;
                    ReadData(ref b);
                    info.val = b == 0 ? false : true;
                    break;
            }
            return true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stream"></param>
        public RFDHInfoFiling(IStream stream)
        {
            cstream = stream;
        }

        /// <summary>
        /// バイナリ出力
        /// </summary>
        /// <param name="list">ヘッダーリスト</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool PutInfo(RFHValueList list)
        {
            // Entries are first serialized by WriteData into the inherited memstream. They are
            // then copied to the COM stream behind an Int32 byte-length prefix, so the stream
            // holds the length, the uint count and then the entries.
            if (cstream == null)
            {
                return false;
            }

            // 識別情報の記録
            WriteData((uint)list.Count());

            foreach (RFDHeaderInfo info in list.GetRFDHeaderInfoList())
            {
                if (!InfoWrite(info))
                {
                    return false;
                }
            }

            //MemoryStreamのサイズ
            cstream.Write(BitConverter.GetBytes((Int32)memstream.Length), sizeof(Int32), IntPtr.Zero);
            cstream.Write(memstream.ToArray(), (Int32)(memstream.Length), IntPtr.Zero);

            return true;
        }

        /// <summary>
        /// RFD情報を取得
        /// </summary>
        /// <param name="list">ヘッダーリスト</param>
        /// <returns>処理の正常終了(true) 異常終了(false)</returns>
        public bool GetInfo(ref RFHValueList list)
        {
            // When ReadAll returns false, list is left as it was.
            if (ReadAll(cstream))
            {
                uint count = 0;
                ReadData(ref count);
                // The count was stored as a uint. Entries are appended to list through Put in
                // their stored order.
                for (int i = 0; i < count; i++)
                {
                    RFDHeaderInfo info = new RFDHeaderInfo();
                    if (!InfoRead(ref info))
                    {
                        return false;
                    }
                    list.Put(info);
                }
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// RFDの追加データダイアライズ化を行うクラス
    /// </summary>
    public class RFDAddDataFiling
    {
        /// <summary>
        /// RFDの追加データのバイナリ出力
        /// </summary>
        /// <param name="stream">RFD追加データ用ストリーム</param>
        /// <param name="filename">出力ファイル名フルパス</param>
        public void PutData(IStream stream, string filename)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("filenameが指定されていません。");
            }

            // Example: a 2500-byte file is copied as writes of 1024, 1024 and 452 bytes, because
            // each write passes ioLen, the count actually read. An empty file writes nothing.
            const int blocksize = 1024; // 1Kバイト

            // FileMode.Open requires the file to exist, so a missing file throws; Write catches
            // that exception and reports false.
            using (FileStream s = new FileStream(filename, FileMode.Open))
            {
                byte[] buffer = new byte[blocksize];
                s.Seek(0, SeekOrigin.Begin);
                int ioLen;
                while ((ioLen = s.Read(buffer, 0, blocksize)) != 0)
                {
                    stream.Write(buffer, ioLen, IntPtr.Zero);
                }
            }
        }
    }
}
