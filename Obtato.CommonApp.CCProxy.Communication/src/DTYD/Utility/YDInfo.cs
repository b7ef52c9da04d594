/*
 * Holds the files opened from, and created for, the drive, persisted as XML in YDInfo.Dat under
 * the folder from DTYDCommon.GetYdFolderPath. The base class supplies a named mutex. A caller
 * takes it with Begin, loads with ReadFile, edits OpenFiles and CreateFiles, writes with Commit
 * and releases with End; neither ReadFile nor Commit takes the lock itself. Open entries can carry
 * a tree of FileInfo records, and any entry can report whether it belongs to the logged-in user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// ドライブ用の情報
    /// </summary>
    [Serializable]
    [XmlRoot("AppExecute")]
    public class YDInfo : YDMutualExclusion
    {

        #region Propaty

        /// <summary>
        /// Mutex名
        /// </summary>
        private static readonly string MUTEX_NAME = "Obtato.Drive.Client.YDInfo";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string FILE_NAME = @"YDInfo.Dat";

        /// <summary>
        /// 「開く」画面で開いたファイル情報
        /// </summary>
        [XmlElement("OpenFile")]
        public List<OpenFileInfo> OpenFiles;

        /// <summary>
        /// 「新規作成」画面で開いたファイル名
        /// </summary>
        [XmlElement("CreateFile")]
        public List<CreateFileInfo> CreateFiles;


        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YDInfo() : base(MUTEX_NAME)
        {
            // Both lists start empty, so an instance whose file is missing or unreadable still has
            // usable collections.
            this.OpenFiles = new List<OpenFileInfo>();
            this.CreateFiles = new List<CreateFileInfo>();
        }        

        /// <summary>
        /// YD情報の排他取得を行います。
        /// </summary>
        /// <exception cref="SeldeNoException"></exception>
        public void Begin(DelegateCancelCheck delegateCancelCheck = null)
        {
            // BeginTry makes up to ten three-second waits, calling the cancel delegate before each
            // one. If the mutex is still not held, this throws code 73040. A cancel delegate that
            // throws ends the wait early with its own exception.
            if (!BeginTry(delegateCancelCheck))
            {
                throw new SeldeNoException(73040);
            }
        }

        /// <summary>
        /// Mutex名を取得する
        /// </summary>
        /// <returns></returns>
        protected override string GetMutexName()
        {
            // ReBegin in the base class uses this name to reopen the same mutex.
            return MUTEX_NAME;
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        public void ReadFile()
        {
            // The file name is appended directly, so the folder path must already end with a
            // separator.
            string filePath = DTYDCommon.GetYdFolderPath() + FILE_NAME;
            // With no file on disk, the current lists are kept unchanged.
            if (File.Exists(filePath))
            {
                //ファイルを開く
                string xmlString1 = string.Empty;
                using (StreamReader streamReader = new StreamReader(filePath, Encoding.GetEncoding("UTF-8")))
                {
                    xmlString1 = streamReader.ReadToEnd();
                }

                //ファイルの読み込み
                try
                {
                    // A file that does not parse is ignored and the lists keep their previous
                    // contents; on success both lists are replaced by the parsed ones.
                    YDInfo info = DTYDCommon.XmlDeserialize<YDInfo>(xmlString1);
                    this.OpenFiles = info.OpenFiles;
                    this.CreateFiles = info.CreateFiles;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// コミットする
        /// </summary>
        public void Commit()
        {
            try
            {
                // GetDirectoryName on a separator-terminated path gives the folder itself, for
                // example X:\A\YD\ gives X:\A\YD, so this creates the storage folder when needed.
                Directory.CreateDirectory(Path.GetDirectoryName(DTYDCommon.GetYdFolderPath()));
                string filePath = DTYDCommon.GetYdFolderPath() + FILE_NAME;

                // Serializes this whole object, so both lists are written together and each commit
                // overwrites the file.
                string xmlString = DTYDCommon.XmlSerialize(this);

                using (StreamWriter streamWriter = new StreamWriter(filePath, false, Encoding.GetEncoding("UTF-8")))
                {
                    streamWriter.Write(xmlString);
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the folder, serializing or writing is rethrown as
                // code 73050 with the original exception inside.
                throw new SeldeNoException(73050, ex);
            }
        }

        #region FileInfo
        /// <summary> 共通部分</summary>
        public class FileInfo
        {
            /// <summary>ドライブ上での id</summary>
            [XmlElement("FileId")]
            public long FileId;

            /// <summary>親フォルダの ID</summary>
            [XmlElement("ParentId")]
            public long ParentId;

            /// <summary>ファイルの名前</summary>
            [XmlElement("FileName")]
            public string FileName;

            /// <summary>ファイルの属性</summary>
            [XmlElement("FileAttribute")]
            public byte FileAttribute;

            /// <summary>ファイルのバージョン</summary>
            [XmlElement("FileVersion")]
            public int FileVersion;

            /// <summary>ファイルのフルパス</summary>
            [XmlElement("FullPath")]
            public string FullPath;

            /// <summary> ファイル情報(フォルダだけ使用可能)</summary>
            [XmlArray("FileInfo")]
            [XmlArrayItem("FileInfo2")]
            public List<FileInfo> Children;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public FileInfo()
            {
                // Children holds further FileInfo records, serialized inside a FileInfo array
                // element with FileInfo2 items, so folders can form a tree.
                this.Children = new List<FileInfo>();
            }
        }
        #endregion

        #region BaseFileInfo

        /// <summary>
        /// ドライブで開いているファイル情報のペアレントクラス
        /// </summary>
        [Serializable]
        public class BaseFileInfo
        {
            #region プロパティ

            /// <summary>
            /// ユーザー
            /// </summary>
            [XmlElement("User")]
            public User UserInfo { get; set; }

            /// <summary>
            /// キャッシュフォルダー
            /// </summary>
            [XmlElement("CacheFolder")]
            public string CacheFolder { get; set; }

            /// <summary>
            /// キャッシュフォルダーID
            /// </summary>
            [XmlElement("CacheFolderID")]
            public long CacheFolderID { get; set; }






            #endregion

            /// <summary>
            /// ログインユーザのファイルかどうか
            /// </summary>
            /// <returns></returns>
            public bool IsLoginUserFile()
            {
                // An entry with no user recorded counts as the logged-in user's.
                if (this.UserInfo == null)
                {
                    return true;
                }

                // Both conditions must hold. For example, IsObtatoID false returns false without
                // ever calling DTYDCommon.IsLoginUser.
                if (this.UserInfo.IsObtatoID && DTYDCommon.IsLoginUser(this.UserInfo.ID))
                {
                    return true;
                }

                return false;
            }

        }

        #endregion


        #region OpenFileInfo

        /// <summary>
        /// ドライブで開いているファイル情報
        /// </summary>
        public class OpenFileInfo : BaseFileInfo
        {
            #region プロパティ

            /// <summary>
            /// 一意のレコードID
            /// </summary>
            [XmlElement("RecordID")]
            public Guid RecordID;

            /// <summary>
            /// ロック情報
            /// </summary>
            [XmlElement("LockInfo")]
            public Guid LockInfo;

            /// <summary>
            /// 開いているファイルの名前
            /// </summary>
            [XmlElement("OpenedFileName")]
            public string OpenedFileName;

            /// <summary>
            /// 開いているファイルのID
            /// </summary>
            [XmlElement("OpenedFileID")]
            public long OpenedFileID;

            /// <summary>
            /// 開いているファイルのパス
            /// </summary>
            [XmlElement("OpenedFilePath")]
            public string OpenedFilePath;

            /// <summary>
            /// プロセス名
            /// </summary>
            [XmlElement("ProcessName")]
            public string ProcessName;

            /// <summary>
            /// MD5
            /// </summary>
            [XmlElement("MD5")]
            public string MD5;

            /// <summary>
            /// ルートフォルダ以下に配置されているすべてのファイル情報
            /// </summary>
            [XmlElement("RootFileInfo")]
            public List<FileInfo> Entities;

            /// <summary>
            /// すぐにアップロードするかどうか
            /// </summary>
            [XmlElement("ImmediateUpload")]
            public bool ImmediateUpload;

            /// <summary>
            /// ファイルを開いているアプリケーション
            /// </summary>
            [XmlElement("OpenApp")]
            public int OpenApp;

            #endregion
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OpenFileInfo()
            {
                // Entities starts empty so a new record always has a list to fill and serialize.
                this.Entities = new List<FileInfo>();
            }
        }

        #endregion

        #region CreateFileInfo
        /// <summary>
        /// 新規作成で作ったファイル情報
        /// </summary>
        public class CreateFileInfo : BaseFileInfo
        {
            #region プロパティ

            /// <summary>
            /// 作成されたファイルの名前
            /// </summary>
            [XmlElement("CreatedFileName")]
            public string CreatedFileName;

            /// <summary>
            /// ドライブで開いたファイルのRecordID 
            /// </summary>
            [XmlElement("OpenFileRecordID")]
            public  Guid OpenFileRecordID;
            #endregion
        

        }

        #endregion

        #region User

        /// <summary>
        /// ユーザー情報
        /// </summary>
        [Serializable()]
        [XmlType("User")]
        public class User
        {
            /// <summary>
            /// ドライブのIDかどうか
            /// </summary>
            [XmlAttribute("isObtatoID")]
            public bool IsObtatoID { get; set; }

            /// <summary>
            /// ユーザーID
            /// </summary>
            [XmlAttribute("id")]
            public string ID { get; set; }

        }

        #endregion

    }
}
