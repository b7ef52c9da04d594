/*
 * Supports the flow that downloads a file, caches it locally and opens it in an external
 * application, plus the shared helpers around that flow. An access token comes from the MMF-based
 * login and fills the AppModel singleton's LoginInfo; UpdateYDInfo_OpenFile later reads the
 * ObtatoId from it. A downloaded zip stream is written to a temp file and extracted after every
 * entry is checked to stay inside the extraction folder. YDStruct and YDInfo records are each read
 * inside a Begin, ReadFile, End cycle, with Commit before End when writing. FileInfoBase chains
 * are always walked through ChildInfo[0] to reach the file, its parent, the location text and the
 * DTO for the volume limit API. Launch checks use WMI process queries limited to the current
 * session, and business exceptions are mapped to resource messages.
 */
using Ionic.Zip;
using log4net;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Security.Cryptography;
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;


namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    using LoginInfo = Obtato.CommonApp.CCProxy.Communication.DataDef.LoginInfo;

    /// <summary>
    /// The kind of data list written to OLYDDataList.Kind (the interface DTO carries it as a byte).
    /// </summary>
    internal enum OLYDDataListKind : byte
    {
        /// <summary>
        /// CreateResultData casts this to byte for OLYDDataList.Kind when the root entity's
        /// FileAttribute is Mydocument.
        /// </summary>
        MyDocument = 0,
        /// <summary>
        /// Used when the root's FileAttribute is Partnership; for any other attribute
        /// CreateResultData does not assign Kind at all.
        /// </summary>
        PartnershipDoc = 1,
    }

    /// <summary>
    /// DT要認証への依存関数郡
    /// </summary>
    public class DTYDCommon
    {
        #region const
        // 外部実行情報取得失敗時のリトライ待機時間
        private const int EXECUTE_RETRY_WAIT_TIME = 1000;
        // 外部実行情報取得失敗時のデフォルトリトライ回数
        private const int DEF_EXECUTE_RETRY_COUNT = 10;

        /// <summary>デバッグ用：Yayoiドライブ.configのキーを見に行くバッファ数キー</summary>
        private const string BINARY_BUFFER_LIMIT_KEY_NAME = "BinaryBufferLimitKeyName";
        /// <summary>Yayoiドライブ.configの外部実行情報取得失敗時のリトライ回数のキー</summary>
        private const string EXECUTE_RETRY_COUNT_KEY_NAME = "ExecuteRetryCount";

        /// <summary>WMIで現在アクティブセッションで起動しているワードを取得するSQL</summary>
        private const string WMI_GET_PROCESS_LIST_QUERY_WITH_WHERE = @"SELECT * FROM WIN32_PROCESS WHERE SESSIONID = {0}";
        /// <summary>WMIで現在実行しているプロセスのパスを取得するSQL</summary>
        private const string WMI_GET_PROCESS_LIST_QUERY = @"SELECT * FROM WIN32_PROCESS";
        /// <summary>WMIで現在実行しているプロセスのパスカラム名</summary>
        private const string WMI_PROCESS_KEY_PATH_NAME = "EXECUTABLEPATH";

        /// <summary>
        /// ExecuteShell passes this as a second quoted argument when the product's OpenMode is
        /// Convert.
        /// </summary>
        private const string BOOT_ARG_CONVERT = "convert";            // 簡易変換処理付起動
        /// <summary>
        /// Passed the same way when OpenMode is NoConvert; for any other mode only the file path is
        /// passed.
        /// </summary>
        private const string BOOT_ARG_NOCONVERT = "noconvert";         // 簡易変換処理無し

        public const string LINK_LOCKED_HELP_URL = "https://support.vendor.example/ydt/common/myportal/z7AZuEBw";
        public const string LINK_NOT_SUPPORTED_VERSION_URL = "https://support.vendor.example/ydt/common/j8i4uDG7";
        #endregion

        #region どのドライブでも使用されている関数郡(今後リファクタリング候補)
        /// <summary>
        /// CCProxyがMMF経由でシングルサインオンしている場合のアクセストークンを取得する(基本)
        /// </summary>
        /// <param name="handle">親画面のWindowハンドル</param>
        /// <param name="advanceLogin">自動ログインを実施するか-true:自動ログインを実施する（アクセストークンをリフレッシュしてログインする場合に使用）
        ///                                                     -false:自動ログインを実施しない</param>
        /// <returns>アクセストークンを返却 -<see cref="string"/> null</returns>
        public static string GetAccessToken(IntPtr handle, bool advanceLogin = true)
        {
            // Stays null unless the login status is Loggedin, so a null return means no usable
            // login; the singleton is then left as it was.
            string accessToken = null;
            // The MMF reader is disposed once the token has been read, before the user info
            // request runs.
            using (IGetAccessTokenFromMMF getToken = new GetAccessTokenFromMMF())
            {
                if (advanceLogin)
                {
                    // Only this overload receives the parent window handle; it is the one used
                    // when advanceLogin is true, which is the path the summary describes as
                    // refreshing and logging in automatically.
                    var uniIDAuthInfo = getToken.Execute(handle);
                    if (uniIDAuthInfo.Status == StatusType.Loggedin)
                    {
                        accessToken = uniIDAuthInfo.AccessToken;
                    }
                }
                else
                {
                    // Without a handle only the current state is read, so a logged-out state
                    // simply gives null.
                    var uniIDAuthInfo = getToken.Execute();
                    if (uniIDAuthInfo.Status == StatusType.Loggedin)
                    {
                        accessToken = uniIDAuthInfo.AccessToken;
                    }
                }
            }

            // ログイン情報をシングルトンにアクセストークンを追加する
            if (accessToken != null)
            {
                // A new LoginInfo replaces the singleton's value on each successful call, carrying
                // only the access rights fetched with the new token; nothing here catches an
                // exception from that request, so it reaches the caller after the token was
                // obtained.
                var loginInfo = new LoginInfo();
                loginInfo.UserInfoAccessRight = new Utility.GetUserInfo().Execute(accessToken);
                AppModel.Singleton.LoginInfoSet(loginInfo);
            }

            return accessToken;
        }

        /// <summary>
        /// 設定画面の起動
        /// </summary>
        public static void StartMyportal()
        {
            // Everything this method does is delegated to the loader's BootandWait; it returns
            // nothing and adds no error handling.
            ICommunicationCenterProcessLoader comLoader = new CommunicationCenterProcessLoader();
            comLoader.BootandWait();
        }

        /// <summary>
        /// デバッグ用：Yayoiドライブ.configからバッファ溢れないでアップロードできるファイルサイズを取得する
        /// </summary>
        public static long GetBinaryBufferLimit()
        {
            // The configured value is read as megabytes, and 3 is the default used when the key is
            // absent.
            long bufSizeMByte = 3;
            // 現在は共通処理かもしれんので、Yayoiドライブを見に行く
            string buff = GetObtatoDriveClientConfig(BINARY_BUFFER_LIMIT_KEY_NAME);
            if (buff != null)
            {
                // TryParse sets the out value to 0 when it fails, so the default has to be
                // restored here. For example "8" gives 8 * 1024 * 1024 = 8388608 bytes, while a
                // missing key or "abc" gives 3145728.
                if (!long.TryParse(buff, out bufSizeMByte))
                {
                    bufSizeMByte = 3;
                }
            }

            // The multiplication is done in long because bufSizeMByte is long.
            return bufSizeMByte * 1024 * 1024;
        }

        /// <summary>
        /// へんかんくん請求項目をファイルに書き込む(BinaryMessageEncoderをDisableにしたかったので、事後処理で対処）
        /// </summary>
        /// <param name="srcStream">読み込む対象のストリーム</param>
        /// <param name="destFilePath">書き込み先のファイルパス</param>
        /// <param name="fileSize">ファイルサイズ</param>
        /// <param name="callbackProgress">プログレスバーの設定</param>
        /// <param name="isCancelAct">中断処理を実装しているかどうか(中断処理は外側から呼ばれる事になる。呼び出し側で管理してね）</param>
        /// <exception cref="OperationCanceledException">途中で外部から中断された場合にthrowする</exception>
        /// <exception cref="SeldeNoException">処理中になんらのかの例外が発生した時にthrowする</exception>
        public static void StreamToFile(Stream srcStream, string destFilePath, long fileSize = 0L,
            Action<long, long> callbackProgress = null, Func<bool> isCancelAct = null)
        {
            // 一時ファイルのパスを作る
            string tmpFilePath = Path.GetTempPath() + Path.GetRandomFileName();
            // Every failure inside this try, apart from cancellation, is wrapped by the second
            // catch, and the temp zip is removed in the finally block whatever the outcome.
            try
            {
                // ファイルを一時出力する
                using (FileStream fs = File.Create(tmpFilePath))
                {
                    // Each read asks for up to 1,024,000 bytes, so the counters below count reads,
                    // not bytes.
                    byte[] buf = new byte[1024000];
                    int readSize = 0;
                    long currentReadSize = 0;

                    fs.Seek(0, SeekOrigin.Begin);
                    // Cancellation is polled only on every 50th read. With full buffers that means
                    // about every 50 MB, so a cancel request can take that long to take effect.
                    int cancelCheckCount = 0;
                    int sendProgCount = 0;
                    // ストリームを完全に読み込むまで
                    while ((readSize = srcStream.Read(buf, 0, buf.Length)) > 0)
                    {
                        // The counter is reset when it reaches 50, so isCancelAct runs on reads
                        // 50, 100, 150 and so on.
                        cancelCheckCount++;
                        if (cancelCheckCount >= 50)
                        {
                            cancelCheckCount = 0;
                            // 途中でキャンセルされていないかチェック
                            if (isCancelAct != null && isCancelAct())
                            {
                                // Passes through the first catch unchanged, so callers can tell a
                                // cancellation apart from a failure.
                                throw new OperationCanceledException();
                            }
                        }
                        // ファイルに書き込む
                        fs.Write(buf, 0, readSize);

                        // Progress is tracked only when both a positive fileSize and a callback
                        // are given; otherwise currentReadSize is never accumulated.
                        if (fileSize > 0 && callbackProgress != null)
                        {
                            currentReadSize = currentReadSize + readSize;
                            sendProgCount++;
                            // プログレスを設定
                            if (sendProgCount >= 50)
                            {
                                sendProgCount = 0;
                                // Reported after every 50th read only. For 120 reads the callback
                                // fires after reads 50 and 100, and the bytes of the last 20 reads
                                // are never reported here.
                                callbackProgress(currentReadSize, fileSize);
                            }
                        }
                    }
                    // ファイルを出力バッファから、ファイルに書き込む
                    fs.Flush();
                    fs.Seek(0, SeekOrigin.Begin);
                }

                // Extraction goes into a separate random folder under the temp path, so
                // Directory.GetFiles below sees only the files taken from this zip.
                string tmpFolderPath = Path.GetTempPath() + Path.GetRandomFileName();
                Directory.CreateDirectory(tmpFolderPath);
                // ZIPを展開する
                using (ZipFile zFile = ZipFile.Read(tmpFilePath, new ReadOptions { Encoding = Encoding.GetEncoding("shift_jis") }))
                {
                    // 展開先フォルダの外を指すエントリが無いかを確認する
                    foreach (ZipEntry entry in zFile)
                    {
                        // All entries are checked before anything is extracted, so one entry name
                        // that resolves outside the folder (for example one starting with "..\")
                        // aborts the whole download. Entry names are decoded as shift_jis both
                        // here and in ExtractAll, so the check and the extraction see the same
                        // names.
                        if (!IsInsideFolder(tmpFolderPath, Path.Combine(tmpFolderPath, entry.FileName)))
                        {
                            throw new IOException("展開先フォルダ外のエントリが含まれています: " + entry.FileName);
                        }
                    }
                    // Extracts only after every entry has passed the folder check above.
                    zFile.ExtractAll(tmpFolderPath);
                }
                // 標準ファイルが1つだけある前提でAの仕様を引き継ぐ
                var orgFilePath = Directory.GetFiles(tmpFolderPath).First();
                // 読み取り専用属性があるかもしれないので外す
                RemoveReadonyAttribute(orgFilePath);

                // 展開したファイルを移動させる
                File.Delete(destFilePath);
                // The destination was deleted just before, and File.Delete does not throw when the
                // file is missing, so Move never meets an existing target.
                File.Move(orgFilePath, destFilePath);
            }
            catch (OperationCanceledException)
            {
                // Rethrown as is so that it is not turned into FailedDecompression by the next
                // catch.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure leaves this method as a FailedDecompression exception
                // with the original as inner exception.
                throw new SeldeNoException(SeldeNoException.ExceptionCode.FailedDecompression, ex);
            }
            finally
            {
                // ファイルを削除(エラーは無視する)
                try
                {
                    // Cleanup errors are swallowed so that they cannot replace the exception that
                    // is already leaving the method.
                    File.Delete(tmpFilePath);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// YayoiドライブのCONFIGを直読みするメソッド
        /// </summary>
        /// <param name="key">キー</param>
        public static string GetObtatoDriveClientConfig(string key)
        {
            // Yayoiドライブのiniパスを取得する
            IModulePathManager modPathMgr = new ModulePathManager();
            // Any exception, including a missing or malformed config file, gives null, the same
            // result as a missing key.
            try
            {
                // Yayoiドライブのiniから対象キーの値を取得する(ローミングじゃない方)
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap() { ExeConfigFilename = modPathMgr.YDConfigPath };
                // ConfigurationUserLevel.None opens the exe-level file named in the map, not a
                // per-user roaming file.
                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
                // The indexer returns null for an absent key, which is why the value is read only
                // after this check.
                if (config.AppSettings.Settings[key] != null)
                {
                    return config.AppSettings.Settings[key].Value;
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// OLからDTを通して帰ってきたレスポンスから最下層(ファイルが含まれるフォルダ)のEntity取得する
        /// </summary>
        /// <param name="target">レスポンスの返却結果(FileGetDataResponseに格納されているエンティティ)</param>
        /// <returns>最下層のエンティティ</returns>
        public static FileInfoBase GetTerminalEntity(FileInfoBase target)
        {
            // 子供が居なくなるまで
            var terminal = target;
            // Follows only ChildInfo[0] at each level and ignores siblings; ChildInfo must be
            // non-null on every node. For Root → Folder → File the result is File, and a node
            // without children is returned unchanged.
            while (terminal.ChildInfo.Count > 0)
            {
                terminal = terminal.ChildInfo[0];
            }
            return terminal;
        }
        /// <summary>
        /// Returns the node whose first child is the terminal, which is the folder that holds the
        /// file. For Root → Folder → File it gives Folder, for Root → File it gives Root, and for a
        /// lone Root it gives Root itself.
        /// </summary>
        public static FileInfoBase GetTerminalParent(FileInfoBase target)
        {
            var terminal = target;
            // Stops one level before GetTerminalEntity by also requiring that the first child has
            // children of its own.
            while (terminal.ChildInfo.Count > 0 && terminal.ChildInfo[0].ChildInfo.Count > 0)
            {
                terminal = terminal.ChildInfo[0];
            }
            return terminal;
        }


        /// <summary>
        /// 開くファイル拡張子に対する設定XMLを取得する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>設定XML。取得に失敗した場合は、null</returns>
        public static OpenExeSettingsItem GetFileSetting(string fileName)
        {
            // A false from Initialize and any exception both end in the null at the bottom; the
            // empty second argument to IsTarget passes no executable path.
            try
            {
                var oes = new OpenExeSettings();
                if (oes.Initialize())
                {
                    // 開くファイルの拡張子をチェックする
                    return oes.IsTarget(Path.GetExtension(fileName), "");
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// ファイルの関連づけを取得する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ファイルの関連づけパス。取得に失敗した場合は、null</returns>
        public static string GetAssocFilePath(string fileName)
        {
            try
            {
                // 拡張子から関連づけられた実行ファイルを探し出す
                var extension = Path.GetExtension(fileName);
                // A file name with no extension returns null without any association lookup.
                if (string.IsNullOrEmpty(extension) == false)
                {
                    return FileAssocitationUtils.GetExecutableAssociation(extension);
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// プロダクト情報を取得する
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        /// <param name="fileSetting">開くファイルの設定情報</param>
        /// <param name="associationFile">ファイルの関連づけパス</param>
        /// <returns>プロダクト情報を取得する</returns>
        public static ProductInfoModel GetProductInfo(FileInfoBase target, OpenExeSettingsItem fileSetting, string associationFile)
        {
            // 再帰してデータ格納構造がファイルになるまでたどる
            var fileEntity = GetTerminalEntity(target);
            // プロダクト情報を設定する
            ConvertVersion convVersion = new Utility.ConvertVersion(fileEntity.FileName, associationFile, fileSetting);
            // A null result skips the extension check below and is returned as null.
            var productInfo = convVersion.GetAssociationProductInfo();
            // プロダクト情報が取得できた場合は、対象拡張子かチェックする
            if (productInfo != null)
            {
                // 閲覧対象のファイルの拡張子から対象となるかをチェックする
                var oes = new OpenExeSettings();
                // The installed path wins over OpenExePath when set; ExecuteShell applies the same
                // preference when it picks the executable.
                string openExePath = string.IsNullOrEmpty(productInfo.InstalledPath) ? productInfo.OpenExePath : productInfo.InstalledPath;
                // When Initialize fails the extension check is skipped and the product info is
                // returned as found; only a successful Initialize with no match rejects it.
                if (oes.Initialize() &&
                    oes.IsTarget(Path.GetExtension(fileEntity.FileName), openExePath) == null)
                {
                    // Callers see this case as if no product info had been found at all.
                    return null; // 取得失敗したことにする
                }
            }
            return productInfo;
        }

        /// <summary>
        /// ファイルが複数起動できるかどうかをチェック
        /// </summary>
        /// <param name="product">プロダクト情報</param>
        /// <returns>true：起動可能、false：起動不可</returns>
        public static bool CanMultipleStarts(ProductInfoModel product)
        {
            // プロダクトの名称が見つからない場合には、複数起動の設定に関わらずチェックしない
            // 複数起動不可用の場合は、プロセスの開始をチェックする
            if (product.CanMultipleStarts.HasValue == false || (product.CanMultipleStarts.HasValue && product.CanMultipleStarts.Value))
            {
                // A null setting and an explicit true both allow launching; only an explicit false
                // goes on to the process check.
                return true;
            }
            // Each IsProcessStarted call here runs a single query (isRetry false) but still sleeps
            // one second when the path is not found, so this check can take about two seconds when
            // both paths are tested.
            if (IsProcessStarted(product.OpenExePath, false) || (!string.IsNullOrEmpty(product.InstalledPath) && IsProcessStarted(product.InstalledPath, false)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// WMIサービスが起動可能な状態化をチェック
        /// </summary>
        public static void CheckIsWMIEnable()
        {
            // 書類種別ファインダーからの起動の場合、排他が無効で丸投げだった場合、たまにWMIが起動しない事があり
            // かつ起動しないと例外が飛んでトラブルになる事があるので、ここのタイミングで一度チェックをして問題なければ大丈夫と伝える
            try
            {
                // The result collection is disposed without being read; this only surfaces
                // exceptions thrown while building the searcher or running Get.
                using (var searcher = new ManagementObjectSearcher(new WqlObjectQuery(WMI_GET_PROCESS_LIST_QUERY)))
                using (var results = searcher.Get()) { }
            }
            catch (Exception ex)
            {
                // 通知用エラーで例外を飛ばす
                throw new SeldeNoException(SeldeNoException.ExceptionCode.WMIError, ex);
            }
        }

        /// <summary>
        /// 指定ロケーションのファイルを起動する
        /// </summary>
        /// <param name="cacheFilePath">起動するロケーション</param>
        /// <param name="product">プロダクト情報</param>
        /// <param name="assocFilePath">アソシエーションの実行ファイルパス</param>
        public static void ExecuteShell(string cacheFilePath, ProductInfoModel product, ref string assocFilePath)
        {
            // 実行ファイルの起動
            // プロダクトに対する起動かどうかを判断し、対象となる場合に、メッセージと、変換のオプションを付与する。
            try
            {
                // 起動申請するプロダクトがインストールから起動する場合(今回走ってるプロダクトのアソシエーションが見えないけど起動したい場合)は、起動情報を差し替える
                // GetAssociationProductInfo()の中でインストールから起動出来るかどうか演算出来ているので、その結果を見て差し替える
                assocFilePath = string.IsNullOrEmpty(product.InstalledPath) ? product.OpenExePath : product.InstalledPath;

                // 各アプリケーションを起動する為のパラメータを生成する
                ProcessStartInfo psInfo = new ProcessStartInfo();
                // assocFilePath was set just above from InstalledPath or OpenExePath, so the ref
                // argument's incoming value is never used.
                psInfo.FileName = assocFilePath; // プロセス起動の時はSet.exeじゃなくて流派毎の起動パスで起動

                // 変換指定の値が入っていない場合は、個別アプリに判断を委ねる
                if (product.OpenMode == IsConvert.Convert)
                {
                    // 変換する場合：指定の文字列を付与する(こちらはパス文字列がスペースを含む場合でも、引数は別で認識するようにダブルクォーテーションで囲む事にしている)
                    psInfo.Arguments = string.Format("\"{0}\" \"{1}\"", cacheFilePath, BOOT_ARG_CONVERT);
                }
                else if (product.OpenMode == IsConvert.NoConvert)
                {
                    // 変換不要：指定の文字列を付与する
                    psInfo.Arguments = string.Format("\"{0}\" \"{1}\"", cacheFilePath, BOOT_ARG_NOCONVERT);
                }
                else
                {
                    // 何も変更しない
                    psInfo.Arguments = string.Format("\"{0}\"", cacheFilePath);
                }

                // プロセスを実行する
                Process.Start(psInfo);

                // インストールから起動させた場合は、ファイルの関連づけから起動した事にしておく
                // 二つ起動側がターゲットになると、アソシエーションが怪しくなって何かと誤爆するので、アップロードのIgnorelistの判定は片方(アソシエーションから起動として)にする
                if (string.IsNullOrEmpty(product.InstalledPath) == false)
                {
                    // Once launched from the installed path, the caller is handed OpenExePath
                    // back. If Process.Start throws, assocFilePath keeps the launch path chosen
                    // above.
                    assocFilePath = product.OpenExePath;
                }
            }
            catch (Exception ex)
            {
                // Every launch failure is wrapped as FailedOpenFile carrying only the file name,
                // not the full cache path.
                throw new SeldeNoException(SeldeNoException.ExceptionCode.FailedOpenFile, ex, Path.GetFileName(cacheFilePath));
            }
        }

        /// <summary>
        /// プロセスが存在しているかのチェック
        /// </summary>
        /// <param name="processName">プロセス名</param>
        /// <returns>true：存在してる、false：存在してない、または引数が無効</returns>
        public static bool IsProcessStarted(string processName, bool isRetry = true)
        {
            // The query is limited to processes in this process's session, so the same executable
            // running in another user's session is not counted.
            int currentSessionId = Process.GetCurrentProcess().SessionId;
            int i = 0;
            // Without retry a single query is made. With retry the count comes from
            // ExecuteRetryCount in the config, or 10 when the key is absent or not numeric; a
            // configured 0 or negative value runs no query and returns false.
            int retryCount = 1;
            if (isRetry)
            {
                if (int.TryParse(GetObtatoDriveClientConfig(EXECUTE_RETRY_COUNT_KEY_NAME), out retryCount) == false)
                {
                    retryCount = DEF_EXECUTE_RETRY_COUNT;
                }
            }

            // プロセス一覧を取得する
            using (var searcher = new ManagementObjectSearcher(new WqlObjectQuery(string.Format(WMI_GET_PROCESS_LIST_QUERY_WITH_WHERE , currentSessionId))))
            {
                for (i = 0; i < retryCount; i++)
                {
                    // Each attempt runs the query again. ExecutablePath can be null for processes
                    // whose path WMI does not return, so nulls are skipped in the comparison.
                    var processList = searcher.Get().Cast<ManagementObject>().Select(o => o[WMI_PROCESS_KEY_PATH_NAME]).ToList();
                    if (processList.Count > 0)
                    {
                        if (processList.Any(n =>
                        {
                            // Compares against the full executable path without regard to case, so
                            // processName must be a full path, not a bare process name.
                            if (n != null && string.Equals(n.ToString(), processName, StringComparison.OrdinalIgnoreCase))
                                return true;
                            else
                                return false;
                        }))
                        {
                            return true;
                        }
                    }
                    // The one-second wait also follows the last failed attempt, so with the
                    // default of 10 a missing process returns false after about ten seconds.
                    Thread.Sleep(EXECUTE_RETRY_WAIT_TIME);
                }
            }

            return false;
        }
        #endregion


        #region ダウンロード機能で使用されているメソッド郡
        /// <summary>
        /// アプリケーションデータフォルダのYayoi\YDパスを取得
        /// </summary>
        /// <returns>アプリケーションデータフォルダのYayoi\YDパス</returns>
        public static string GetYdFolderPath()
        {
            // Ends with a backslash, so callers append folder and file names directly.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Obtato\YD\";
        }

        /// <summary>
        /// YayoiドライブのキャッシュフォルダのパスをC or Sで始まる形式で取得する（終端に\まで付いてる）
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        /// <returns>ドライブのキャッシュフォルダのパス</returns>
        public static string GetCacheFolderPath(FileInfoBase target)
        {
            // Only the terminal's ParentId is used, so intermediate folders in the chain add no
            // levels to the cache path.
            var fileEntity = GetTerminalEntity(target);
            // Example: a shared root with id 5 and a file whose parent id is 42 gives
            // "<AppData>\Obtato\YD\S_5\42\".
            return GetYdFolderPath() + $@"{GetRootFolderName(target)}\{fileEntity.ParentId}\";
        }

        /// <summary>
        /// ルート要素のフォルダの名称を取得
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        /// <returns>ルート要素のフォルダの名称を文字列で返却</returns>
        public static string GetRootFolderName(FileInfoBase target)
        {
            // 技術都合的なもの
            string id;
            // The root is keyed by name for Mydocument and by id otherwise, giving "C_<name>" or
            // "S_<id>". This string is the RootInfo.Name that YDStruct lookups match on.
            if (target.FileAttribute == FileAttributeType.Mydocument)
            {
                id = $@"C_{target.FileName}";
            }
            else
            {
                id = $@"S_{target.FileId}";
            }
            return id;
        }

        /// <summary>
        /// ローカルに保存されているYDStructの情報から、ファイル情報を取得する
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        /// <returns>ファイル情報。取得できなかった場合はnull</returns>
        public static YDStruct.FileInfo GetYdStruct_FileInfo(FileInfoBase target, DelegateCancelCheck delegateCancelCheck = null)
        {
            // 存在の怪しさがあるのでnullを代入しておく
            YDStruct.RootInfo rootInfo = null;
            // Each stage stays null when its lookup fails, so a missing root, folder or file all
            // give null.
            YDStruct.FolderInfo folderInfo = null;
            YDStruct.FileInfo fileInfo = null;

            // Every exception is swallowed and gives null, including a cancelled lock wait and the
            // InvalidOperationException that SingleOrDefault throws when two roots or folders
            // match.
            try
            {
                // YDStructの情報を開く
                using (YDStruct ydStruct = new YDStruct())
                {
                    // ロックを取る
                    ydStruct.Begin(delegateCancelCheck);
                    // ファイルを読み込む
                    ydStruct.ReadFile();

                    // Yayoiドライブ構成ファイルからダウンロードするファイルの親フォルダ情報を取得する
                    rootInfo = ydStruct.Entries.SingleOrDefault(t => t.Name == GetRootFolderName(target));

                    // ロックを解除
                    ydStruct.End();
                }

                // まだファイル情報が作られていない場合はnullを返す
                if (rootInfo != null)
                {
                    // DTから帰ってきているエンティティを再帰して終端を見る
                    var terminal = GetTerminalEntity(target);
                    // 配下のフォルダを列挙します
                    folderInfo = rootInfo.Folders.SingleOrDefault(t => t.FileID == terminal.ParentId);

                    // Files are matched by FileID with FirstOrDefault, so duplicates do not throw
                    // at this level.
                    if (folderInfo != null)
                    {
                        // ファイルIDを鍵にしてフォルダ内のファイル情報を取得する
                        fileInfo = folderInfo.Files.FirstOrDefault(t => t.FileID == terminal.FileId);
                    }
                }
            }
            catch { }

            // The root is matched by name here but by FileID in UpdateYDStrut_OpenFile; a root
            // created there gets both from the same target, so both lookups find it.
            return fileInfo;
        }

        /// <summary>
        /// アップロードするファイルの起動情報を更新する
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        public static void UpdateYDStrut_OpenFile(FileInfoBase target)
        {
            // 再帰してエンティティの子供を見て
            var terminal = GetTerminalEntity(target);

            // Nothing here catches exceptions, so a failure before Commit leaves the stored file
            // unchanged and reaches the caller.
            using (YDStruct ydStruct = new YDStruct())
            {
                // No cancellation delegate is passed, so this lock wait cannot be cancelled from
                // outside.
                ydStruct.Begin(null);

                ydStruct.ReadFile();

                // Yayoiドライブ構成ファイルからダウンロードするファイルの親フォルダ情報を取得する
                var rootInfo = ydStruct.Entries.FirstOrDefault(t => t.FileID == target.FileId);
                // 存在しない場合は初期化する
                if (rootInfo == null)
                {
                    // A new root gets both Name and FileID so that the name-based lookups
                    // elsewhere also find it.
                    rootInfo = new YDStruct.RootInfo();
                    rootInfo.Name = GetRootFolderName(target);
                    rootInfo.FileID = target.FileId;

                    ydStruct.Entries.Add(rootInfo);
                }

                YDStruct.FolderInfo folderInfo = null;
                try
                {
                    // SingleOrDefault throws when two folders share the id; that exception is
                    // swallowed below and folderInfo stays null, so a new folder record is added.
                    folderInfo = rootInfo.Folders.SingleOrDefault(t => t.FileID == terminal.ParentId);
                }
                catch (InvalidOperationException) { } // IDの重複は処理上ありえないんだけど、ファイル構造とかぶっ壊れた変な時に動かないのは嫌なんで、重複違反になったら一度無視して更新する
                if (folderInfo == null)
                {
                    folderInfo = new YDStruct.FolderInfo();
                    // The folder record is named after the parent id, matching the number used as
                    // the folder name in GetCacheFolderPath.
                    folderInfo.Name = terminal.ParentId.ToString();
                    folderInfo.FileID = terminal.ParentId;

                    rootInfo.Folders.Add(folderInfo);
                }
                else
                {
                    // FileIdが重複してたら削除する
                    YDStruct.FileInfo dupFileInfo1 = folderInfo.Files.FirstOrDefault(t => t.FileID == terminal.FileId);
                    // Only the first record with the same FileID is removed before the fresh one
                    // is added.
                    if (dupFileInfo1 != null)
                    {
                        folderInfo.Files.Remove(dupFileInfo1);
                    }
                }

                // ファイル情報を設定する
                YDStruct.FileInfo fileInfo = new YDStruct.FileInfo();
                fileInfo.FileID = terminal.FileId;
                // The stored version is the string form of the terminal's FileVersion, and the
                // timestamp below is local time.
                fileInfo.FileVersion = terminal.FileVersion.ToString();
                fileInfo.FileName = terminal.FileName;
                fileInfo.LastTimeStamp = DateTime.Now;

                folderInfo.Files.Add(fileInfo);

                // 更新をかける
                ydStruct.Commit();
                // Commit writes the changes before End releases the lock; calling End first would
                // drop the update.
                ydStruct.End();

            }

        }

        /// <summary>
        /// アップロードするファイルの起動情報を更新する
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        /// <param name="md5">ファイルのMD5</param>
        public static void UpdateYDInfo_OpenFile(FileInfoBase target, byte[] md5, string processName, DelegateCancelCheck delegateCancelCheck = null)
        {
            // 再帰して構造の終端を取得する
            var terminal = GetTerminalEntity(target);
            // The parent is the folder holding the file; its name and id are recorded as the cache
            // folder below.
            var parent = GetTerminalParent(target);
            // Full local path of the cached file, built the same way as in InitializeTargetCache.
            string cacheFilePath = GetCacheFolderPath(target) + terminal.FileName;
            // The finally block removes the file from the upload ignore list even if reading or
            // writing YDInfo fails.
            try
            {
                // YDInfoの情報を開く
                using (YDInfo ydInfo = new YDInfo())
                {
                    // ロックを取る
                    ydInfo.Begin(delegateCancelCheck);

                    ydInfo.ReadFile();

                    // すでに追加している場合は、一旦外す
                    var openFileInfo = ydInfo.OpenFiles.FirstOrDefault(t => t.OpenedFileID == terminal.FileId);
                    // An existing record for the same file is taken out along with the CreateFiles
                    // entries tied to its old RecordID, then reused under a new RecordID, so the
                    // file has only one open record.
                    if (openFileInfo != null)
                    {
                        ydInfo.OpenFiles.Remove(openFileInfo);
                        ydInfo.CreateFiles.RemoveAll(t => t.OpenFileRecordID == openFileInfo.RecordID);
                    }
                    else
                    {
                        openFileInfo = new YDInfo.OpenFileInfo();
                    }

                    // 現在の起動ファイルの情報を更新する
                    openFileInfo.RecordID = Guid.NewGuid();
                    // The fields below are overwritten in full, so a reused record keeps nothing
                    // from its earlier values except its Entities list.
                    openFileInfo.LockInfo = terminal.FileLockId;
                    openFileInfo.OpenedFileName = terminal.FileName;
                    openFileInfo.OpenedFileID = terminal.FileId;
                    openFileInfo.OpenedFilePath = cacheFilePath;
                    openFileInfo.CacheFolder = parent.FileName;
                    openFileInfo.CacheFolderID = parent.FileId;
                    openFileInfo.ProcessName = processName; // 起動して開かれた上記ファイルを閲覧するプロセスのパス
                    // BitConverter gives upper-case hex pairs joined by hyphens; bytes 0x0A, 0xFF
                    // become "0A-FF".
                    openFileInfo.MD5 = BitConverter.ToString(md5);

                    openFileInfo.UserInfo = new YDInfo.User();
                    openFileInfo.UserInfo.IsObtatoID = true; // ObtatoIDであることに固定する
                    // Reads the login stored by GetAccessToken, so a login must have happened
                    // earlier in the process.
                    openFileInfo.UserInfo.ID = AppModel.Singleton.LoginInfo.ObtatoId;

                    openFileInfo.ImmediateUpload = false; // 即時アップロード設定：即時にアップロードに変えっちゃったので、これはfalse固定でいいはず
                    openFileInfo.OpenApp = 1; // 起動アプリ種別:固定

                    // 最終更新日時の更新を行わないファイルを色々作るので、全部紐づけて見る
                    openFileInfo.Entities.Add(CreateFileInfoTree(target));

                    // Added back only after all fields and the entity tree have been set.
                    ydInfo.OpenFiles.Add(openFileInfo);

                    // 関連づけで開く場合に動作するアイドルチェックでCreateFilesを元にチェックしているので、ここでCreateFilesから起動しているファイルを削除する（パスで検索）
                    ydInfo.CreateFiles.RemoveAll(t => t.CreatedFileName.ToLowerInvariant() == cacheFilePath.ToLowerInvariant());

                    // The changes are persisted before End releases the lock.
                    ydInfo.Commit();
                    // ロックを解除
                    ydInfo.End();
                }
            }
            finally
            {
                // アップロード除外リストから対象を削除する
                UploadIgnoreList.Instance.DeleteUploadList(terminal.FileId);
            }

            // No value is returned; the only effects are the YDInfo update and the ignore-list
            // removal.
            return;
        }

        /// <summary>
        /// 指定のエンティティからYDFileInfoのツリーを作成して返却する
        /// </summary>
        /// <param name="target">ツリーの作成元になるエンティティ</param>
        /// <param name="parent">親ツリーのYDFileInfoのインスタンス（起動では未使用だからnullでもOK）</param>
        /// <returns>取得した対象のエンティティのツリーが格納されたYDFileInfoのツリー</returns>
        public static YDInfo.FileInfo CreateFileInfoTree(FileInfoBase target, YDInfo.FileInfo parent = null)
        {
            // ここからのサービスにアクセスさせてもいい情報を格納したFileInfo
            YDInfo.FileInfo createInfo = new YDInfo.FileInfo();

            // 親が無いパターン
            if (parent == null)
            {
                // The top node's FullPath is just its own name.
                createInfo.FullPath = target.FileName;
            }
            else
            {
                // Child paths are joined with a backslash: root "A", folder "B" and file "c.txt"
                // give "A\B\c.txt".
                createInfo.FullPath = parent.FullPath + "\\" + target.FileName;
                // The child is attached to its parent before its fields are filled; the returned
                // value is the node made at this level, so the outermost call returns the root.
                parent.Children.Add(createInfo);
            }

            createInfo.FileId = target.FileId;
            createInfo.ParentId = target.ParentId;
            createInfo.FileName = target.FileName;
            // The enum is stored as a byte in the YDInfo record.
            createInfo.FileAttribute = (byte)target.FileAttribute;
            createInfo.FileVersion = target.FileVersion;

            // 子供が存在する場合は再帰する
            if (target.ChildInfo.Count > 0)
            {
                // Only ChildInfo[0] is followed, matching the single-path walk in
                // GetTerminalEntity.
                CreateFileInfoTree(target.ChildInfo[0], createInfo);
            }

            return createInfo;
        }

        /// <summary>
        /// 対象のロケーションのキャッシュファイルの情報を初期化する
        /// </summary>
        /// <param name="target">WebAPIレスポンスデータ</param>
        /// <param name="ydStructFileInfo">YDStructから取得してきたファイル情報（存在しているかどうか、情報の取得に成功しているかどうか）</param>
        public static void InitializeTargetCache(FileInfoBase target, YDStruct.FileInfo ydStructFileInfo)
        {
            // 今回対象となるファイルがあるかどうかを確認する
            // 存在してしまっているが属性が異なっている場合の不整合状態になっていた場合は、ファイルを削除しておく
            //
            // -問題シナリオ-
            // v1→デフォルトアプリケーションダウンロード：/yd/{fileId}/hoge.xlsx
            // v1→v1暗号化ダウンロード：/yd/{fileId}/[v1]hoge.xlsx             ※1
            // v1→[v1]ファイルをアプリケーションで起動～閉じる                  ※1で開いたファイルが書き込まれてMD5が変わる
            // v1→msgシステム通知で/yd/{fileId}/[v2]hoge.xlsxを「保存」（この時メールのファイル日時はサーバの最終更新日時より古い日時にロールバックしている)
            //    サーバー側のファイルに書き換えて[v2]ファイルが更新される
            // v1→デフォルトアプリケーションダウンロード：msgのリンクから開くと[v2]で固定で開かれてしまう
            // ________________________________________________________________________________________________________________
            // msgシステム通知では、DT上でのファイルの属性が解らないので、attributeにヒットしないのはわざとです
            try
            {
                // The cache path is derived from the root name and the terminal's ParentId, so a
                // Mydocument root name taken from FileName ends up in the path.
                string cachePath = GetCacheFolderPath(target);
                // Rejects a cache path that resolves outside the YD folder under AppData before
                // any file is touched.
                if (!IsInsideFolder(GetYdFolderPath(), cachePath))
                {
                    throw new IOException("キャッシュフォルダ外のパスです: " + cachePath);
                }

                // When the folder is missing it is only created; the rename and write checks below
                // apply only to an existing folder.
                if (System.IO.Directory.Exists(cachePath))
                {
                    // The stored file name from YDStruct takes priority over the server name when
                    // locating the file in the cache.
                    FileInfoBase terminal = GetTerminalEntity(target);
                    // 起動するファイルのキャッシュのパスを取得する
                    string openCachePath = cachePath + (ydStructFileInfo != null ? ydStructFileInfo.FileName : terminal.FileName);
                    // The file name is checked as well, since a name with relative segments could
                    // resolve outside the cache folder.
                    if (!IsInsideFolder(cachePath, openCachePath))
                    {
                        throw new IOException("キャッシュフォルダ外のパスです: " + openCachePath);
                    }
                    // Clearing read-only first lets the write test below succeed for a file that
                    // is only marked read-only.
                    if (System.IO.File.Exists(openCachePath))
                    {
                        // 再作成するような場合は、読み取り専用属性が付与されているかもしれないので、外して削除する形にしておく
                        RemoveReadonyAttribute(openCachePath);
                        // Throws when the file cannot be opened for writing, for example while an
                        // application still holds it; the catch below wraps that as
                        // FailedInitializeCache.
                        CheckFileWriteAccess(openCachePath);
                    }

                    // O365では、自動保存機能を使ったりすると、ファイルの名称がDTのファイル情報と異なってしまう場合がある。
                    // この場合は、O365の自動保存されたファイルの名称から、DTのファイル情報の形式に差し替える
                    if (ydStructFileInfo != null && ydStructFileInfo.FileName != terminal.FileName)
                    {
                        // 差し替え先が存在している場合はリネーム出来ないので
                        string changeCachePath = cachePath + terminal.FileName;
                        // The target name gets the same containment check before anything is
                        // deleted.
                        if (!IsInsideFolder(cachePath, changeCachePath))
                        {
                            throw new IOException("キャッシュフォルダ外のパスです: " + changeCachePath);
                        }
                        if (System.IO.File.Exists(changeCachePath))
                        {
                            // Attributes are reset to Normal, clearing read-only, so that the
                            // delete below is not refused.
                            System.IO.File.SetAttributes(changeCachePath, System.IO.FileAttributes.Normal);
                            CheckFileWriteAccess(changeCachePath);
                            System.IO.File.Delete(changeCachePath);
                        }
                        // O365の自動保存されたファイルの名称から、DTのファイル情報の形式に差し替える
                        if (System.IO.File.Exists(openCachePath))
                        {
                            // Renames the stored file to the server's name, so later opens find it
                            // under the name in the terminal entity.
                            System.IO.File.Move(openCachePath, changeCachePath);
                        }
                    }
                }
                else
                {
                    // ないから作る
                    System.IO.Directory.CreateDirectory(cachePath);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the IOException from the path checks above, leaves as
                // FailedInitializeCache.
                throw new SeldeNoException(SeldeNoException.ExceptionCode.FailedInitializeCache, ex);
            }
        }

        /// <summary>
        /// 指定のパスが指定フォルダの配下にあるかを判定する
        /// </summary>
        /// <param name="folderPath">基準となるフォルダのパス</param>
        /// <param name="path">判定対象のパス</param>
        /// <returns>true：配下にある、false：配下にない</returns>
        private static bool IsInsideFolder(string folderPath, string path)
        {
            // GetFullPath resolves ".." segments, so the comparison is done on the real target
            // location.
            string root = Path.GetFullPath(folderPath);
            // The trailing separator stops a sibling such as C:\YD2 from passing as inside C:\YD.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // Ignores case. The folder itself does not count: "C:\YD" does not start with
            // "C:\YD\", so it gives false.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 読み取り専用属性が付与されている場合は取り外す
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static void RemoveReadonyAttribute(string filePath)
        {
            try
            {
                // 移動しようとするファイルに読み取り属性がある場合は外す
                FileAttributes attr = System.IO.File.GetAttributes(filePath);
                // Only the read-only bit is cleared and the other attributes are kept; errors such
                // as a missing file are swallowed.
                if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    System.IO.File.SetAttributes(filePath, attr & ~FileAttributes.ReadOnly);
                }
            }
            catch { }
        }

        /// <summary>
        /// 指定ロケーションのファイルに書き込みできるかをチェックする
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static void CheckFileWriteAccess(string filePath)
        {
            // A missing file passes silently; only an existing file is tested.
            if (File.Exists(filePath))
            {
                // 読み取りだけアクセスしても例外が飛ばないので、書き込み権限のオープンを試みるようにしておく
                using (System.IO.File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Write))
                {

                }
            }
        }

        /// <summary>
        /// 対象になるファイルのMD5値を算出する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public static byte[] GetMD5(string filePath)
        {
            // MD5の生成
            System.Security.Cryptography.MD5CryptoServiceProvider md5
                = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // The FileStream constructor used here lets other processes read but not write while
            // the hash is computed.
            using (System.IO.FileStream fs =
                new System.IO.FileStream(filePath,
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read))
            {
                // Returns the 16-byte MD5 of the whole file, the value UpdateYDInfo_OpenFile turns
                // into hyphenated hex.
                return md5.ComputeHash(fs);
            }
        }

        /// <summary>
        /// ファイル更新物量制限APIに渡す情報を格納したDTOを生成する
        /// </summary>
        /// <param name="target">DT返却情報</param>
        /// <returns>物量制限情報</returns>
        public static List<OLYDDataList> CreateResultData(FileInfoBase target)
        {
            // ルート以外の場所に日本語ファイルを置かれて判定出来ない事を防ぐため、一部の演算は終端の情報で行う
            FileInfoBase terminal = GetTerminalEntity(target);
            // The result always holds one OLYDDataList with one OLYDData: group data come from the
            // root entity, file data from the terminal.
            List<OLYDDataList> result = new List<OLYDDataList>();

            // 先頭から拾い上げる
            OLYDDataList Root = new OLYDDataList();
            OLYDData ChildInfo = new OLYDData();
            Root.OLYDData = new List<OLYDData>();
            // 終端側に起動対象のファイル情報が格納されているので
            Root.BusinessGroupId = target.FileId.ToString();
            Root.BusinessGroupName = null;
            // Kind is set only for Mydocument and Partnership roots.
            if (target.FileAttribute == FileAttributeType.Mydocument)
            {
                Root.Kind = (byte)OLYDDataListKind.MyDocument;
            }
            else if (target.FileAttribute == FileAttributeType.Partnership)
            {
                Root.Kind = (byte)OLYDDataListKind.PartnershipDoc;
            }

            // Ids are sent as strings in the DTO.
            ChildInfo.FileId = terminal.FileId.ToString();
            ChildInfo.FileName = terminal.FileName;
            // Location and CommonState walk the folder path above the file, excluding the file
            // itself.
            ChildInfo.Location = GetLocation(target); // ルート情報のみゴリゴリ再帰して情報を集める
            ChildInfo.CommonState = GetCommonState(target);

            // ロック情報
            ChildInfo.ProcessingState = (byte)terminal.LockState;
            // Lock and commit times are converted from UTC to Tokyo time; a null time stays null.
            ChildInfo.ExclusiveDateTime = ConvUtcToJst(terminal.LockTime);
            // Only the nickname fields are filled from the entity; the other user fields of this
            // DTO are sent as null.
            ChildInfo.ExclusiveUserId = null;
            ChildInfo.ExclusiveUserObtatoId = null;
            ChildInfo.ExclusiveUserBnsGrpId = null;
            ChildInfo.ExclusiveUserBnsGrpName = null;
            ChildInfo.ExclusiveUserBnsGrpNameKana = null;
            ChildInfo.ExclusiveUserLastName = null;
            ChildInfo.ExclusiveUserFirstName = null;
            ChildInfo.ExclusiveUserLastNameKana = null;
            ChildInfo.ExclusiveUserFirstNameKana = null;
            // The lock holder's LockUser value is sent in the nickname field.
            ChildInfo.ExclusiveUserNickname = terminal.LockUser;

            // 最終確定情報
            ChildInfo.CommitDateTime = ConvUtcToJst(terminal.FileDateTime);
            ChildInfo.CommitUserId = null;
            ChildInfo.CommitUserObtatoId = null;
            ChildInfo.CommitUserBnsGrpId = null;
            ChildInfo.CommitUserBnsGrpName = null;
            ChildInfo.CommitUserBnsGrpNameKana = null;
            ChildInfo.CommitUserLastName = null;
            ChildInfo.CommitUserFirstName = null;
            ChildInfo.CommitUserLastNameKana = null;
            ChildInfo.CommitUserFirstNameKana = null;
            // FileUserId is sent as the commit nickname; the inline note says the last committer's
            // mail address is what the API works from.
            ChildInfo.CommitUserNickname = terminal.FileUserId; // 最終確定者メールアドレスで演算する

            // The single file entry is attached to the single root entry before the list is
            // returned.
            Root.OLYDData.Add(ChildInfo);
            result.Add(Root);

            return result;
        }

        /// <summary>
        /// 起動対象が存在する親フォルダの路線図相当の文字列を取得する
        /// </summary>
        /// <param name="target">起動対象が含まれる起動対象の最終更新者情報</param>
        /// <returns>起動対象が含まれる親フォルダの経路契機の文字列</returns>
        public static string GetLocation(FileInfoBase target, bool rootFlg = true)
        {
            // The root gives the first segment and each lower folder adds "\" plus its name.
            string location = string.Empty;

            // マイドキュメントの場合はルートエレメントはファイル名、共有の場合は固定
            // ファイルの場合はパスで返却させる
            if (rootFlg)
            {
                // A Mydocument root contributes its own name; any other root contributes the fixed
                // "<共有>".
                if (target.FileAttribute == FileAttributeType.Mydocument)
                {
                    location = target.FileName;
                }
                else
                {
                    location = "<共有>";
                }
            }
            else
            {
                // Non-root calls only happen for folders, because recursion stops before the
                // terminal file.
                location = @"\" + target.FileName;
            }

            // Recursion continues only while the first child has children. For "Docs" → "A" → "B"
            // → file the result is "Docs\A\B".
            if (target.ChildInfo.Count > 0 && target.ChildInfo[0].ChildInfo.Count > 0)
            {
                // 子要素があるなら再帰してファイル名をくっつける
                location = location + GetLocation(target.ChildInfo[0], false);
            }

            return location;
        }

        /// <summary>
        /// 起動対象が存在する親フォルダの共有状態から何フォルダが対象になるかを設定する
        /// </summary>
        /// <param name="target">起動対象が含まれる起動対象の最終更新者情報</param>
        /// <returns>共有状態が存在しているフォルダの数を返却</returns>
        public static byte GetCommonState(FileInfoBase target)
        {
            // Counts nodes marked Common along the first-child path, excluding the terminal file.
            byte commonState = 0;

            // 共有の場合は、共有フォルダとして加算する
            if (target.CommonStatus == ShareStateType.Common)
            {
                commonState++;
            }

            // For example, a common root, a plain folder A and a common folder B give 2.
            if (target.ChildInfo.Count > 0 && target.ChildInfo[0].ChildInfo.Count > 0)
            {
                // 子要素があるなら再帰して加算する
                commonState += GetCommonState(target.ChildInfo[0]);
            }

            return commonState;
        }

        /// <summary>
        /// 最下層のエンティティを差し替える(物量制限APIが終端要素が無いと起動出来ない仕様で実装されているので）
        /// </summary>
        /// <param name="target">全体のエンティティ</param>
        /// <param name="newTerminal">今回起動対象として差し替えるエンティティ</param>
        /// <returns>返却された起動対象に置き換えられたエンティティ</returns>
        public static FileInfoBase ReplaceTerminal(FileInfoBase target, FileInfoBase newTerminal)
        {
            // The target chain is modified in place, and the return value is the new terminal, not
            // the target.
            var terminal = GetTerminalEntity(target);
            var parent = GetTerminalParent(target);

            // The old terminal is removed from its parent and the new one is appended at the end;
            // it becomes ChildInfo[0] again only when the old terminal was that parent's only
            // child.
            parent.ChildInfo.Remove(terminal);
            parent.ChildInfo.Add(newTerminal);

            return newTerminal;
        }

        /// <summary>
        /// ローカルに保存されているYDStructの情報からルート要素を取得する
        /// </summary>
        /// <param name="filePath">子要素にあたるファイルのパス</param>
        /// <returns>ルート要素。取得出来ない場合はnull</returns>
        public static YDStruct.RootInfo GetYdStruct_RootInfo(string filePath, DelegateCancelCheck delegateCancelCheck = null)
        {
            YDStruct.RootInfo retInfo = null;
            YDStruct.FolderInfo folderInfo = null;
            YDStruct.FileInfo fileInfo = null;

            try
            {
                // 対象のパスからファイルとフォルダの名称を取得する
                var dirInfo = Directory.GetParent(filePath);
                string fileName = Path.GetFileName(filePath);
                string pareName = dirInfo.Name;
                // A path without two parent folders throws here, which becomes UnkownError below.
                string rootName = dirInfo.Parent.Name;

                // YDStructの情報を開く
                using (YDStruct ydStruct = new YDStruct())
                {
                    // ロックを取る
                    ydStruct.Begin(delegateCancelCheck);

                    // ファイルを読み込む
                    ydStruct.ReadFile();

                    // Yayoiドライブ構成ファイルからダウンロードするファイルのルート情報を取得する
                    retInfo = ydStruct.Entries.Single(t => t.Name == rootName);

                    // ロックを解除
                    ydStruct.End();
                }

                // 親フォルダ名をIDとしてフォルダ情報を取得する
                folderInfo = retInfo.Folders.Single(t => t.FileID == long.Parse(pareName));

                // ファイル名を鍵にしてフォルダ内のファイル情報を取得する
                fileInfo = folderInfo.Files.FirstOrDefault(t => t.FileName == fileName);

                // A missing file record leaves as NoneOfDesignate with message MSG1030, passed
                // through unchanged by the first catch.
                if (fileInfo == null)
                {
                    // ファイル情報がない場合は、最終更新日時が取れないので
                    throw new SeldeNoException(SeldeNoException.ExceptionCode.NoneOfDesignate, Obtato.CommonApp.CCProxy.Communication.Properties.Resources.MSG1030);
                }

                // 取得してきた対象ファイル情報があるフォルダへのファイル情報を差し替える
                folderInfo.Files = new List<YDStruct.FileInfo>();
                // The returned root is trimmed to the one folder and the one file. The lock has
                // already ended and nothing is committed, so only the in-memory copy changes.
                folderInfo.Files.Add(fileInfo);

                // 取得してきた対象が存在するフォルダにフォルダ情報を差し替える
                retInfo.Folders = new List<YDStruct.FolderInfo>();
                retInfo.Folders.Add(folderInfo);
            }
            catch (SeldeNoException)
            {
                // Keeps the more specific NoneOfDesignate error from being rewrapped as
                // UnkownError.
                throw;
            }
            catch (Exception ex)
            {
                throw new SeldeNoException(SeldeNoException.ExceptionCode.UnkownError, ex);
            }

            // 取得してきた対象が存在するルート情報を返却する
            return retInfo;
        }

        /// <summary>
        /// プロセスフルパスを取得
        /// </summary>
        /// <returns>プロセスフルパス</returns>
        public static string GetCurrentProcessName()
        {
            // Full path of this process's main module, the same form as the ExecutablePath values
            // WMI returns.
            return Process.GetCurrentProcess().MainModule.FileName;
        }

        /// <summary>
        /// WMIを元に現在のプロセス一覧を取得する
        /// </summary>
        /// <returns>プロセス名一覧</returns>
        public static List<string> GetProcessList()
        {
            // Stays empty when the query fails, so callers cannot tell a failure from an empty
            // session.
            List<string> processNames = new List<string>();
            try
            {
                // 現在動いてるYayoiドライブのセッション番号を取得する（AWSサービスの起動直後にサービス内で取得でExceptionが発生する）
                int currentSessionId = Process.GetCurrentProcess().SessionId;

                // プロセス一覧を取得する
                using (var searcher = new ManagementObjectSearcher(new WqlObjectQuery(string.Format(WMI_GET_PROCESS_LIST_QUERY_WITH_WHERE, currentSessionId))))
                {
                    // Processes without a readable ExecutablePath appear as null entries in the
                    // list.
                    processNames = searcher.Get().Cast<ManagementObject>().Select(o => (string)o[WMI_PROCESS_KEY_PATH_NAME]).ToList();
                }
            }
            catch { }

            return processNames;
        }

        /// <summary>
        /// DTから帰ってきた情報に不正な意味合いのデータが無いかをチェックする
        /// </summary>
        /// <param name="target">DTから返却された情報</param>
        /// <returns>true→不正な場合、false→問題なし</returns>
        public static bool IsIllegalData(FileInfoBase target)
        {
            // ファイル情報フォルダから下はファイルとしか来ないはずだが、マイドキュメントフォルダが来てるので、OL側の不具合の可能性あり
            if (GetTerminalEntity(target).FileAttribute != FileAttributeType.File)
            {
                // The terminal of a well-formed response is always a File; any other attribute
                // there counts as illegal.
                return true;
            }

            // マイドキュメントの場合、直下の階層もチェックする
            if (target.FileAttribute == FileAttributeType.Mydocument && 
                target.ChildInfo.Count > 0 && target.ChildInfo[0].FileAttribute == FileAttributeType.Folder)
            {
                // A Mydocument root whose direct child is a Folder is also rejected.
                return true;
            }

            return false;
        }
        #endregion

        #region DT要認証全体で使用されているメソッド(共通処理エラーハンドリング系)
        /// <summary>
        /// ビジネス例外を元にサービス側の処理コード返却用のメッセージを取得する
        /// </summary>
        /// <param name="e">Server拡張モジュールから外部に返却されるエラー</param>
        /// <param name="isOutSid">true:外部向けのIFに返す場合に使用、false:内部向けのIFに返す（同じエラーでも返すメッセージが異なる場合に使用する</param>
        /// <returns>エラー文字列</returns>
        public static string GetBussinessMessage(Obtato.Drive.Bussiness.Entity.Ex.Exception.BussinessExceptionBase e, bool isOutSid)
        {
            // Each known business exception maps to an internal message when isOutSid is false and
            // to an external message when it is true; several types share MSG1021 externally.
            if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.ArgumentException)
            {
                if (!isOutSid) 
                {
                    return Properties.Resources.MSG1040;
                }
                return Properties.Resources.MSG1021;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.ArgumentNullException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1041;
                }
                return Properties.Resources.MSG1021;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.CommonStatusException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1042;
                }
                return Properties.Resources.MSG1022;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.DirectoryNotFoundException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1043;
                }
                return Properties.Resources.MSG1021;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.FileLockException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1044;
                }
                return Properties.Resources.MSG1023;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.FileNotFoundException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1045;
                }
                return Properties.Resources.MSG1021;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.InvalidOperationException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1046;
                }
                return Properties.Resources.MSG1024;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.OperationLockException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1047;
                }
                return Properties.Resources.MSG1025;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.OverSizeException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1048;
                }
                return Properties.Resources.MSG1026;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.DuplicateNameException)
            {
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1049;
                }
                return Properties.Resources.MSG1027;
            }
            else if (e is Obtato.Drive.Bussiness.Entity.Ex.Exception.NameLengthException)
            {
                if (!isOutSid) 
                {
                    return Properties.Resources.MSG1050;
                }
                return Properties.Resources.MSG1028;
            }
            else
            {
                // Any unlisted exception type gets the same pair as ArgumentException: MSG1040
                // internally and MSG1021 externally.
                if (!isOutSid)
                {
                    return Properties.Resources.MSG1040;
                }
                return Properties.Resources.MSG1021;
            }
        }

        /// <summary>
        /// XMLシリアライズを行う(日本語対応版）
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="data">対象のデータ</param>
        /// <returns>確定したXML文字列</returns>
        public static string XmlSerialize<T>(T data)
        {
            string ret = string.Empty;
            using (var stream = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stream, data);

                // The serialized bytes are decoded as UTF-8; XmlDeserialize reverses this by
                // encoding the string back to UTF-8 bytes.
                ret = Encoding.UTF8.GetString(stream.ToArray());
            }

            return ret;
        }


        /// <summary>
        /// XMLデシリアライズを行う(日本語対応版）
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="data">対象のXML文字列</param>
        /// <returns>復元したデータ</returns>
        public static T XmlDeserialize<T>(string data)
        {
            T retData;
            // Expects XML text such as XmlSerialize produces; a mismatched type or malformed text
            // throws from Deserialize.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                var serializer = new XmlSerializer(typeof(T));
                retData = (T)serializer.Deserialize(stream);
            }
            return retData;
        }

        /// <summary>
        /// ログインユーザーかどうかを判定する
        /// </summary>
        /// <param name="obtatoId">対象のAPIが対象としたYayoi ID</param>
        /// <returns>比較したYayoiIDとログイン者のYayoiIDが一致しているならtrue、そうでないならfalse</returns>
        public static bool IsLoginUser(string obtatoId)
        {
            try
            {
                // Plain ordinal string equality; any exception while reading the login, such as a
                // missing LoginInfo, gives false.
                return AppModel.Singleton.LoginInfo.ObtatoId == obtatoId;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// UTCからJSTに変換する
        /// </summary>
        /// <param name="dt">変換先の日時</param>
        /// <returns>変換された日時</returns>
        public static DateTime? ConvUtcToJst(DateTime? dt)
        {
            if (dt != null)
            {
                // Uses the "Tokyo Standard Time" zone, which is UTC+9 with no daylight saving, so
                // 15:00 UTC becomes 00:00 on the next day; the zone lookup throws if the system
                // lacks that zone.
                return System.TimeZoneInfo.ConvertTimeFromUtc(dt.Value, System.TimeZoneInfo.FindSystemTimeZoneById("Tokyo Standard Time"));
            }
            return null;
        }
        #endregion
    }
}
