/*
 * Unpacks a fixed-version WebView2 runtime from a cab file, whose path is stored in HKLM, into a
 * per-user data folder. It records the progress in an XML status file that separate processes
 * coordinate through a named mutex. At startup, ExpandWebViewRuntimeOnStartUp checks the folder
 * and status on a background task and expands only if needed. Later callers use
 * IsExpandRuntimeAfterExpand to wait for an expansion in progress, RetryExpandWebView2Runtime to
 * expand again and obtain a message, and GetCoreWebView2EnvironmentAsync to point WebView2 at the
 * unpacked runtime. During ExpandWebViewRuntime the status moves from Expanding, written once
 * expand.exe starts, to a final outcome written in its finally block.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Microsoft.Web.WebView2.Core;
using System.Diagnostics;
using static Obtato.CommonApp.CCProxy.Communication.Login.Utility.RuntimeExpandStatusInfo;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using System.IO;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.Login.Utility
{
    /// <summary>
    /// WebView2ランタイム管理クラス
    /// </summary>
    public class WebView2RuntimeManager
    {
        /// <summary>
        /// HKLM key whose "CabName" value gives the cab file path read by GetCabFilePath.
        /// </summary>
        private const string REGISTRYPATH_LAOURUNTIME = @"SOFTWARE\Obtato\Runtime\WebView2";
        /// <summary>
        /// WebView2フォルダパス
        /// </summary>
        public static string WebView2FolderPath
        {
            get
            {
                // Builds the path in three steps under the roaming application-data folder, ending
                // in a "WebView2" folder that also holds the status XML file.
                string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                folderPath = Path.Combine(folderPath, "Obtato");
                folderPath = Path.Combine(folderPath, "MessageCenter");
                return Path.Combine(folderPath, "WebView2");
            }
        }
        /// <summary>
        /// WebView2のデータフォルダパス
        /// </summary>
        public static string WebView2DataFolderPath
        {
            get
            {
                string folderPath = WebView2FolderPath;
                // The Data folder holds both the unpacked runtime and the "UserData" folder used
                // by GetCoreWebView2EnvironmentAsync, so deleting it also removes browser user
                // data.
                return Path.Combine(folderPath, "Data");
            }
        }
        /// <summary>
        /// WebView2ランタイムフォルダパス
        /// </summary>
        public static string WebView2RuntimeFolderPath
        {
            get
            {
                string folderPath = WebView2DataFolderPath;
                // Gives Data\Microsoft.WebView2.FixedVersionRuntime.150.0.4078.65.x86 under the
                // WebView2 folder; WebView2 loads its browser executables from this folder.
                return Path.Combine(folderPath, FixedVersionRuntimeNameWithVersion);
            }
        }
        /// <summary>
        /// 固定バージョンランタイム名称
        /// </summary>
        private static string FixedVersionRuntimeName
        {
            get
            {
                return "Microsoft.WebView2.FixedVersionRuntime";
            }
        }
        /// <summary>
        /// 固定バージョンランタイムのバージョン
        /// </summary>
        private static string FixedVersionRuntimeVersion
        {
            get
            {
                // Changing this string changes the expected folder name. The startup check then
                // finds no runtime, while ExpandWebViewRuntime still detects the old versioned
                // folder and deletes the whole Data folder before unpacking.
                return "150.0.4078.65.x86";
            }
        }
        /// <summary>
        /// バージョン付き固定バージョンランタイム名称
        /// </summary>
        private static string FixedVersionRuntimeNameWithVersion
        {
            get
            {
                return $"{FixedVersionRuntimeName}.{FixedVersionRuntimeVersion}";
            }
        }
        /// <summary>
        /// WebView2ランタイム展開処理（サーバー起動完了後に実行）
        /// </summary>
        public static void ExpandWebViewRuntimeOnStartUp()
        {
            // Fire-and-forget: the caller does not wait, and a later caller can learn the outcome
            // only through the status file.
            Task.Run(() =>
            {
                if(IsExpandRuntimeOnStartUp())
                {
                    return;
                }
                ExpandWebViewRuntime();
            });
        }
        /// <summary>
        /// 起動時のランタイム展開済み判断処理
        /// </summary>
        /// <returns></returns>
        public static bool IsExpandRuntimeOnStartUp()
        {
            MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイム展開済み判定（起動時）を開始します。");
            // Both conditions are needed to skip expansion: the current-version folder must
            // contain at least one file, and the status must read Expanded. A missing or
            // unreadable status file reads as None, so it triggers expansion even when the files
            // are present.
            if (IsCreateRuntimeExpandFolder())
            {
                var checkStatus = RuntimeExpandStatusInfo.LoadData();
                if (checkStatus == ExpandStatus.Expanded)
                {
                    // Returning true here is the only way this method skips expansion.
                    MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムは展開済みです。");
                    return true;
                }
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの展開状態が展開済みでないため、展開します。");
            }
            else
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムフォルダが存在しないため、展開します。");
            }
            return false;

        }
        /// <summary>
        /// ランタイム展開処理実行
        /// </summary>
        public static ExpandStatus ExpandWebViewRuntime()
        {
            // Whatever value this holds on exit is written by the finally block, so every return
            // path, including the exception path, persists its outcome and replaces the Expanding
            // written by ExecuteExpandCmd.
            ExpandStatus status = ExpandStatus.None;

            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"WebView2ランタイムの展開処理を開始します。");

                // Checks for runtime folders of any version; if one contains files, the whole Data
                // folder, including UserData, is removed so the new runtime is unpacked into an
                // empty folder. A failed delete ends with Error.
                if (IsCreateRuntimeExpandFolder(true))
                {
                    if (!DeleteWebView2DataFolder())
                    {
                        status = ExpandStatus.Error;
                        return status;
                    }
                }

                // After a deletion the folder is gone and is created fresh. A folder that already
                // existed without runtime files is kept and must pass a write test instead.
                if (!DirectoryExist(WebView2DataFolderPath))
                {
                    if (!CreateWebView2DataFolder())
                    {
                        status = ExpandStatus.FailedToCreateFolder;
                        return status;
                    }
                }
                else if (!CheckFolderWritePermission(WebView2DataFolderPath))
                {
                    MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダに書き込み権限がありません。");
                    status = ExpandStatus.ForbiddenFolderWrite;
                    return status;
                }

                var cabFilepath = GetCabFilePath();
                // An unset registry value comes back as string.Empty, which is reported as
                // NotFoundCabFile, the same as a path that points at no file.
                if (string.IsNullOrWhiteSpace(cabFilepath))
                {
                    MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "cabファイルのパスが取得できませんでした。");
                    status = ExpandStatus.NotFoundCabFile;
                    return status;
                }

                if (!FileExist(cabFilepath))
                {
                    MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"{cabFilepath}が存在しません。");
                    status = ExpandStatus.NotFoundCabFile;
                    return status;
                }

                // The outcome depends only on the expand.exe exit code: 0 gives Expanded, anything
                // else gives Error.
                status = ExecuteExpandCmd(cabFilepath) ? ExpandStatus.Expanded : ExpandStatus.Error;
                return status;

            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの展開処理時に例外が発生しました。", ex);
                status = ExpandStatus.Error;
                return status;
            }
            finally
            {
                // SaveData catches its own exceptions, so this finally block does not replace the
                // returned status with an exception.
                RuntimeExpandStatusInfo.SaveData(status);
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの展開処理を終了します。");
            }
        }
        /// <summary>
        /// 展開後のランタイム展開済み判断処理
        /// </summary>
        /// <returns></returns>
        public static bool IsExpandRuntimeAfterExpand()
        {
            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイム展開済み判定（展開後）を開始します。");
                ExpandStatus checkStatus = RuntimeExpandStatusInfo.LoadData();

                bool isRuntimeExpanded = false;

                // Only Expanding is polled, and only Expanded with files present counts as
                // success. None, Error and the folder-related statuses all return false and ask
                // for re-expansion.
                if (checkStatus == ExpandStatus.Expanding)
                {
                    // ExpandingのままなのはWebView2ランタイムの展開処理がうまくいかずエラーが出ているか展開プロセスが強制終了した場合が考えられるため、
                    // 展開状態が変更されるまで1秒ごとに状態をチェックを行い変更されなかったら再展開を促す
                    int waitCount = 0;
                    // The loop ends as soon as another process writes any status other than
                    // Expanding. A read failure returns None, which also ends it and gives false.
                    while (checkStatus == ExpandStatus.Expanding)
                    {
                        // 1秒待機
                        WaitTime(1000);
                        // ランタイム展開状態を再取得
                        checkStatus = RuntimeExpandStatusInfo.LoadData();
                        // 30秒経過したら展開失敗とみなして終了
                        waitCount++;
                        // For example, if the status still reads Expanding after 30 one-second
                        // waits, it is treated as Error and false is returned; the calling thread
                        // blocks for roughly 30 seconds.
                        if (waitCount >= 30)
                        {
                            MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの展開が完了しませんでした。");
                            checkStatus = ExpandStatus.Error;
                            break;
                        }
                    }
                    isRuntimeExpanded = checkStatus == ExpandStatus.Expanded;
                }
                else if (checkStatus == ExpandStatus.Expanded)
                {
                    // 展開状態が展開済みかつランタイムフォルダがある場合は展開済みとする
                    // 展開済みとしてるがフォルダがない場合はランタイムの展開状態が展開済みで実際には展開されていないため、再展開の対象となる
                    if (IsCreateRuntimeExpandFolder())
                    {
                        isRuntimeExpanded = true;
                    }
                }
                if (!isRuntimeExpanded)
                {
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの再展開が必要です。");
                }
                else
                {
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムは展開済みです。");

                }

                return isRuntimeExpanded;
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイム展開済み判定（展開後）時に例外が発生しました。", ex);
                // Rethrown after logging, so callers must handle exceptions such as folder
                // enumeration failures.
                throw;
            }
        }
        /// <summary>
        /// WebView2ランタイム再展開リトライ処理
        /// </summary>
        /// <returns></returns>
        public static (bool, string) RetryExpandWebView2Runtime()
        {
            try
            {
                var status = WebView2RuntimeManager.ExpandWebViewRuntime();
                // Maps the status to a pair of success flag and message: Expanded gives (true,
                // empty), NotFoundCabFile gives MSG1057, and every other status gives MSG1056.
                if (status == ExpandStatus.Expanded)
                {
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの再展開処理が正常に完了しました。");
                    return (true, string.Empty);
                }
                else if (status == ExpandStatus.NotFoundCabFile)
                {
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムのcabファイルが見つかりませんでした。");
                    return (false, Resources.MSG1057);
                }
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの再展開に失敗しました。");
                return (false, Resources.MSG1056);
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2ランタイムの再展開時に例外が発生しました。", ex);
                throw;
            }
        }
        /// <summary>
        /// CoreWebView2Environmentオブジェクト取得
        /// </summary>
        /// <returns></returns>
        public async static Task<CoreWebView2Environment> GetCoreWebView2EnvironmentAsync()
        {
            // WebView2 を初期化する
            var userDataFolder = Path.Combine(WebView2DataFolderPath, "UserData");
            // Passes the versioned runtime folder as the browser executable folder, so this works
            // only after ExpandWebViewRuntime has unpacked that exact version.
            return await CoreWebView2Environment.CreateAsync(WebView2RuntimeFolderPath, userDataFolder);
        }
        /// <summary>
        /// WebView2データフォルダ削除
        /// </summary>
        public static bool DeleteWebView2DataFolder()
        {
            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダの削除処理を開始します。");
                string folderPath = WebView2DataFolderPath;
                // Returns true both after a recursive delete and when the folder is already
                // absent; only an exception gives false.
                if (DirectoryExist(folderPath))
                {
                    Directory.Delete(folderPath, true);
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダを削除しました。");
                }
                else
                {
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダは既に存在しません。");
                }
                return true;
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダの削除に失敗しました。", ex);
                return false;
            }
        }
        /// <summary>
        /// ランタイム展開フォルダが作成されているか
        /// </summary>
        /// <returns></returns>
        private static bool IsCreateRuntimeExpandFolder(bool includeOlderVer = false)
        {
            // 古いバージョンフォルダも含めて確認する場合
            if(includeOlderVer)
            {
                // Without a Data folder, both branches fall through to false.
                var dataFolderInfo = new DirectoryInfo(WebView2DataFolderPath);
                // ・データフォルダの下にMicrosoft.WebView2.FixedVersionRuntimeからはじまるフォルダ
                //　 があるかどうか、
                // ・そのフォルダ内にファイルが1つでもあるかどうか
                if (dataFolderInfo.Exists)
                {
                    // Matches top-level folders whose names start with the runtime name, so any
                    // version counts. A folder holding only empty subfolders does not count,
                    // because at least one file at any depth is required.
                    if (dataFolderInfo.EnumerateDirectories(FixedVersionRuntimeName + "*", SearchOption.TopDirectoryOnly).ToList().Any(x => x.EnumerateFiles("*", SearchOption.AllDirectories).Any()))
                    {
                        return true;
                    }
                }
            }
            // 現在の展開対象バージョンのランタイムフォルダのみ確認する場合
            else
            {
                var NamedRuntimeFolder = new DirectoryInfo(WebView2RuntimeFolderPath);
                // Checks only the exact current-version folder, again requiring at least one file
                // somewhere inside it.
                if (NamedRuntimeFolder.Exists && NamedRuntimeFolder.EnumerateFiles("*", SearchOption.AllDirectories).Any())
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// フォルダに書き込み権限があるかを確認する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool CheckFolderWritePermission(string path)
        {
            // A missing folder counts as not writable.
            if (!DirectoryExist(path)) return false;
            try
            {
                // Tests write access by creating a randomly named file with a 1-byte buffer;
                // DeleteOnClose removes it when the using block disposes it. Any exception means
                // no permission.
                using (File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                {
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 展開コマンドを実行する
        /// </summary>
        /// <param name="cabFilepath"></param>
        private static bool ExecuteExpandCmd(string cabFilepath)
        {
            // Produces, for example, "C:\r.cab" -F:* "<Data folder>", which tells expand.exe to
            // extract every file in the cab into the Data folder.
            string args = $"\"{cabFilepath}\" -F:* \"{WebView2DataFolderPath}\"";
            var psi = new ProcessStartInfo();
            psi.FileName = "expand.exe";
            psi.Arguments = args;
            psi.RedirectStandardError = true;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.Verb = "RunAs";
            MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"WebView2の展開コマンドを実行します。");
            // Expanding is written only after the process has started, so other processes polling
            // IsExpandRuntimeAfterExpand see it while expand.exe runs.
            using (Process p = Process.Start(psi))
            {
                // ランタイムの展開状態を更新する
                RuntimeExpandStatusInfo.SaveData(ExpandStatus.Expanding);

                // Stderr is read to the end before WaitForExit so that a full redirected pipe
                // cannot block the child process while this thread waits for it.
                string stdErr = p.StandardError.ReadToEnd();
                p.WaitForExit();

                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"WebView2の展開コマンドのExitCode：{p.ExitCode}");
                if (!string.IsNullOrEmpty(stdErr))
                {
                    MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"WebView2の展開コマンドのエラー出力：{stdErr}");
                }
                return p.ExitCode == 0;
            }
        }
        /// <summary>
        /// cabファイルのパスを取得する
        /// </summary>
        /// <returns></returns>
        private static string GetCabFilePath()
        {
            var registryManager = new RegistryManager();
            // Returns string.Empty when the value is absent, which ExpandWebViewRuntime treats as
            // no cab file.
            return registryManager.GetFromHKLM(REGISTRYPATH_LAOURUNTIME, "CabName", string.Empty);
        }
        /// <summary>
        /// パスにファイルが存在するかを確認する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static bool FileExist(string path) => File.Exists(path);
        private static bool DirectoryExist(string path) => System.IO.Directory.Exists(path);
        /// <summary>
        /// WebView2データフォルダを作成する
        /// </summary>
        private static bool CreateWebView2DataFolder()
        {
            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダを作成します。");
                if (!System.IO.Directory.Exists(WebView2FolderPath))
                {
                    // Creates the parent WebView2 folder explicitly, then the Data folder under
                    // it.
                    _ = System.IO.Directory.CreateDirectory(WebView2FolderPath);
                }
                _ = System.IO.Directory.CreateDirectory(WebView2DataFolderPath);
                return true;
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2データフォルダの作成に失敗しました。", ex);
                return false;
            }

        }
        /// <summary>
        /// 待機
        /// </summary>
        /// <param name="waitTime"></param>
        private static void WaitTime(int waitTime)
        {
            // Blocks the calling thread; it is used by the 30-step polling loop in
            // IsExpandRuntimeAfterExpand.
            Thread.Sleep(waitTime);
        }
    }

    /// <summary>
    /// WebView2のランタイムの展開状態情報クラス
    /// </summary>
    public static class RuntimeExpandStatusInfo
    {
        /// <summary>
        /// ランタイム展開状態
        /// </summary>
        public enum ExpandStatus
        {
            /// <summary>
            /// 状態なし
            /// </summary>
            None,
            /// <summary>
            /// cabファイルが見つからない
            /// </summary>
            NotFoundCabFile,
            /// <summary>
            /// フォルダを作成失敗
            /// </summary>
            FailedToCreateFolder,
            /// <summary>
            /// フォルダに対して書き込み権限がない
            /// </summary>
            ForbiddenFolderWrite,
            /// <summary>
            /// 展開中
            /// </summary>
            Expanding,
            /// <summary>
            /// 展開済み
            /// </summary>
            Expanded,
            /// <summary>
            /// エラー
            /// </summary>
            Error
        }
        /// <summary>
        /// ファイルパス
        /// </summary>
        private static string FilePath = Login.Utility.WebView2RuntimeManager.WebView2FolderPath;
        /// <summary>
        /// ファイル名
        /// </summary>
        private static string FileName = "RuntimeExpandStatus.xml";
        /// <summary>
        /// 排他名称
        /// </summary>
        private static string MutexName = "Obtato.MessageCenter.ExpandWebView2Runtime";
        /// <summary>
        /// 排他取得タイムアウト時間(ms)
        /// </summary>
        private static int WaitTime = 300;
        /// <summary>
        /// 排他取得オブジェクト
        /// </summary>
        private static Mutex _mutex;

        /// <summary>
        /// ランタイムの展開状態のデータを読み込む
        /// </summary>
        public static ExpandStatus LoadData()
        {
            bool isBegin = false;
            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "ランタイム展開状態設定ファイルを読み込みます。");
                // isBegin stays false if Begin throws, so End runs only after the lock was
                // actually acquired.
                isBegin = Begin();

                var data = Load();

                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"ランタイム展開状態設定ファイルの取得結果：{data.ExpandStatus}");

                return data.ExpandStatus;
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "ランタイム展開状態設定ファイルの読み込みに失敗しました。", ex);
                // Every failure reads as None (lock timeout, unreadable file, empty content), the
                // same value as a missing file, so callers treat it as not expanded.
                return ExpandStatus.None;
            }
            finally
            {
                if (isBegin) End();
            }
        }
        /// <summary>
        /// ランタイムの展開状態のデータを保存する
        /// </summary>
        /// <param name="status"></param>
        public static void SaveData(ExpandStatus status)
        {
            bool isBegin = false;
            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"ランタイム展開状態設定ファイルを更新します。（{status}）");
                isBegin = Begin();

                // Writes a fresh object holding only the status, replacing the file's previous
                // content.
                var data = new RuntimeExpandStatus() { ExpandStatus = status };
                Save(data);
            }
            catch (Exception ex)
            {
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "ランタイム展開状態設定ファイルの更新に失敗しました。", ex);
            }
            finally
            {
                if (isBegin) End();
            }
        }
        /// <summary>
        /// ランタイムの展開状態のデータを読み込みする
        /// </summary>
        private static RuntimeExpandStatus Load()
        {
            RuntimeExpandStatus ret = new RuntimeExpandStatus();

            string path = Path.Combine(FilePath, FileName);
            if (File.Exists(path) == true)
            {
                ret = XMLDataContrctUtility.Load<RuntimeExpandStatus>(path);
                if (ret == null)
                {
                    // A file that exists but deserializes to null is turned into an exception,
                    // which LoadData reports as None.
                    throw new RuntimeExpandException("ランタイム展開状態設定ファイルにデータがありません。");
                }
            }
            else
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "ランタイム展開状態設定ファイルが存在しません。");
                // A missing file is not an error; it reads as None, and IsExpandRuntimeOnStartUp
                // then triggers expansion.
                ret.ExpandStatus = ExpandStatus.None;
            }

            return ret;
        }
        /// <summary>
        /// ランタイムの展開状態のデータを保存する
        /// </summary>
        /// <param name="targetData"></param>
        private static void Save(RuntimeExpandStatus targetData)
        {
            // XMLファイルに保存
            XMLDataContrctUtility.Save(Path.Combine(FilePath, FileName), targetData);
        }
        /// <summary>
        /// 排他取得
        /// </summary>
        private static bool Begin()
        {
            _mutex = new Mutex(false, MutexName);
            // WaitOne returns false on timeout, which is turned into an exception so that callers
            // handle a busy lock and a read or write error the same way.
            if (_mutex.WaitOne(WaitTime, false))
            {
                return true;
            }
            else
            {
                throw new RuntimeExpandException("ランタイム展開状態設定ファイルで排他取得に失敗");
            }
        }
        /// <summary>
        /// 排他解放
        /// </summary>
        private static void End()
        {
            // Releases the mutex acquired by the matching Begin; it must not be called when Begin
            // did not succeed.
            _mutex.ReleaseMutex();
        }
    }




}
