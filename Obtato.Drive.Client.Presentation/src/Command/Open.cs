/*
 * Opens one selected drive file in a local application, running the work on a background command
 * inside the drive's background mode. OpenFile first runs checks: WMI availability, extension
 * settings, file association, the conversion dialog and the multiple-start limit. It then prepares
 * the cache folder and either downloads the file or only takes its lock. Next it hashes the cached
 * file, starts the application and polls WMI until that executable appears in the session. Finally
 * it records the open in YDInfo and YDStruct. MmfOpenFile is a second entry that copies an
 * existing file into the cache instead of downloading it. The Setting property links the steps:
 * CheckFileExtension assigns it, and CanConvert and GetCacheFolderPath read it, so the extension
 * check must run before any cache path is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Api;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.OpeLog;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.Entity.File.Utils;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// Each instance is bound to one selection at construction; IsSucceeded and
    /// BusinessExceptionInfo report the outcome of the last open.
    /// </summary>
    public class Open : CommandBase
    {
        /// <summary>
        /// Selection captured by the constructor; Execute and the selection checks in CanExecute
        /// only use the item at index 0 for the file itself.
        /// </summary>
        private readonly SelectedDirectories _parameter;

        /// <summary>
        /// Sent as the second quoted argument when the chosen product's OpenMode is Convert; the
        /// NoConvert value below is sent the same way.
        /// </summary>
        private static readonly string BootArg_Convert = "convert";
        private static readonly string BootArg_NoConvert = "noconvert";

        /// <summary>
        /// Reset to null when each open starts; only ExecuteLockCommand fills it, copying it from
        /// the LockWork command.
        /// </summary>
        public BussinessExceptionBase BusinessExceptionInfo;

        public Open(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <summary>
        /// OpenFile sets this to true at the start and clears it on every failure path, while
        /// MmfOpenFile starts at false and sets true only after every step has passed.
        /// </summary>
        public bool IsSucceeded { get; set; }

        /// <summary>
        /// OpenWith.exeのフルパスを取得する
        /// </summary>
        public string OpenWithPath
        {
            get
            {
                // Windows' own "Open with" chooser in the system folder; CanConvert treats an
                // association that equals this path, compared case-insensitively, as having no
                // usable application.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "OpenWith.exe");
            }
        }

        /// <summary>
        /// ダウンロードフォルダ設定
        /// </summary>
        private OpenExeSettingsItem Setting { get; set; }

        #region - - - - ICommand 実装 - - - -

        public override void Execute(object parameter)
        {
            // Logs the operation first, then passes the background model of the selected item, not
            // the item itself, to OpenFile on a background command; manager.End runs in the
            // termination handler, so background mode ends when that command finishes.
            OpeLogger18.Instance.WriteOperationLog("YD010-010", null);

            var targetFile = _parameter.SelectedItems[0];
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            var background = manager.GetBackgroundModel(targetFile);
            var asyncOpen = new DelegateCommand(() => { OpenFile(background); });
            EventHandler<BackgroundResultEventArgs> onAsyncTerminated = (sender, e) =>
            {
                manager.End();
            };
            var async = new ExecuteBackground(asyncOpen, onAsyncTerminated);
            async.Execute(null);
        }

        public override bool CanExecute(object parameter)
        {
            // Returns true only when all of these hold: a list-view selection, not the recycle
            // root, not history mode, a non-null entity, no cell or tree item being edited, and no
            // more than one item selected, which must be a FileInfoModel not locked by another
            // user.
            if (_parameter.IsListViewItem.HasValue)
            {
                // ゴミ箱ルートフォルダ
                if (_parameter.IsRecycleRootFolder)
                {
                    return false;
                }

                // 履歴表示中
                if (_parameter.IsHistoryMode)
                {
                    return false;
                }

                if (_parameter.SelectedItems[0].Entity == null)
                {
                    return false;
                }

                // ListView セル編集中
                if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                {
                    return false;
                }

                // TreeViewItem 編集中
                if (_parameter.TreeViewItem.IsEditable)
                {
                    return false;
                }

                if (_parameter.IsListViewItem.GetValueOrDefault())
                {
                    // 複数選択
                    if (_parameter.SelectedItems.Count > 1)
                    {
                        return false;
                    }

                    if (_parameter.SelectedItems[0] is FileInfoModel)
                    {
                        // 他ユーザがオープン中かチェックする
                        if (_parameter.SelectedItems[0].LockState == LockStateType.Locked)
                        {
                            return false;
                        }

                        return true;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Prepares the cache folder before the download or lock step; any exception shows M601 and
        /// becomes an AbortException. If the folder is missing it is created. If it exists, the
        /// file under the recorded name is made writable and checked for write access. A rename is
        /// then handled: with recorded "a.docx" and current "b.docx", an existing b.docx is deleted
        /// and a.docx is moved to b.docx.
        /// </summary>
        private void InitializeCacheTargetDirectory(YDStruct.FileInfo ydStructFileInfo,
            FileInfoBaseModel targetFile)
        {
            var targetPath = GetCacheFolderPath(targetFile);

            try
            {
                if (Directory.Exists(targetPath))
                {
                    //キャッシュファイルがすでにあるならば書き込み可能か確認する
                    var filePath = Path.Combine(targetPath,
                        ydStructFileInfo != null ? ydStructFileInfo.FileName : targetFile.FileName);
                    if (File.Exists(filePath))
                    {
                        FileUtils.RemoveReadonyAttribute(filePath);
                        // Opening for write throws if another process still holds the file; the
                        // catch below turns that into M601 and an abort.
                        CheckFileWriteAccess(filePath);
                    }

                    //キャッシュファイルのファイル名の変更に対応する
                    if (ydStructFileInfo != null && ydStructFileInfo.FileName != targetFile.FileName)
                    {
                        //ダウンロードしたファイルが、ダウンロードフォルダに同名のファイルがすでに存在しているか
                        var nextFilePath = Path.Combine(targetPath, targetFile.FileName);
                        if (File.Exists(nextFilePath))
                        {
                            File.SetAttributes(nextFilePath, FileAttributes.Normal);
                            CheckFileWriteAccess(nextFilePath);
                            File.Delete(nextFilePath);
                        }

                        if (File.Exists(filePath))
                        {
                            File.Move(filePath, nextFilePath);
                        }
                    }
                }
                else
                {
                    CreateFolder(targetPath);
                }
            }
            catch
            {
                ObtatoMessages.Instance.ShowM601(targetFile.FileName);
                throw new AbortException();
            }
        }

        private void CreateFolder(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// Uses the same tuple of common-root flag, root id and root name that FindFolder uses, so
        /// the cache folder name and the YDStruct entries stay in step.
        /// </summary>
        private string GetCasheFolderName(FileInfoBaseModel targetFile)
        {
            return YDStruct.RootFolderName(targetFile.Root is CommonRootModel,
                ((FileInfoBaseModel) targetFile.Root).FileId, ((FileInfoBaseModel) targetFile.Root).FileName);
        }

        private string GetCacheFilePath(FileInfoBaseModel targetFile)
        {
            return Path.Combine(GetCacheFolderPath(targetFile), targetFile.FileName);
        }

        /// <summary>
        /// A non-empty cache folder from the current Setting wins; otherwise the path is
        /// YDFolderPath, then the root folder name, then the parent id. With parent id 42, for
        /// example, the result ends in the root folder name followed by 42. Setting must already
        /// have been assigned, or the default path is used.
        /// </summary>
        private string GetCacheFolderPath(FileInfoBaseModel targetFile)
        {
            // ダウンロードフォルダ設定を確認して、ファイル名マッチがあったらキャッシュパスを返す
            if (Setting != null)
            {
                var targetPath = Setting.GetCacheFolder();
                if (!string.IsNullOrEmpty(targetPath))
                {
                    return targetPath;
                }
            }

            return FileUtils.FilePathCombine(new[]
            {
                FileUtility.YDFolderPath,
                GetCasheFolderName(targetFile),
                targetFile.ParentId.ToString()
            });
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="targetFile">ファイル</param>
        private void OpenFile(FileInfoBaseModel targetFile)
        {
            // Both results are reset so that a reused instance does not report a previous open.
            IsSucceeded = true;
            BusinessExceptionInfo = null;

            var associationFile = "";
            byte[] md5 = null;
            ProductInfoModel openExe = null;

            // Phase one, before the lock: each check shows its own message and then throws
            // AbortException. CheckFileExtension runs first because its Setting decides both the
            // conversion choices and the cache folder.
            try
            {
                /*
                 * ロック前処理
                 */
                CheckIsWMIEnable();
                // Called without an executable here, so only the extension is matched; CanConvert
                // repeats the check with the chosen executable's name.
                CheckFileExtension(targetFile);
                associationFile = CheckAssociationFile(targetFile);
                openExe = CanConvert(targetFile, associationFile);
                CanMultipleStarts(openExe);

                // Null when YDStruct has no record or could not be read; the cache steps then
                // assume no earlier copy.
                var fileInfo = FindYDStructFileInfo(targetFile);

                InitializeCacheTargetDirectory(fileInfo, targetFile);

                // When this returns, the file has either been downloaded or been locked.
                DownloadCacheFile(targetFile, fileInfo);
            }
            catch (AbortException)
            {
                IsSucceeded = false;
                return;
            }
            catch (FatalErrorException)
            {
                IsSucceeded = false;
                throw;
            }
            catch (Exception)
            {
                ObtatoMessages.Instance.ShowM600(targetFile.FileName);
                IsSucceeded = false;
                return;
            }

            try
            {
                // Hashed before the application starts, so the recorded MD5 matches the cache file
                // as it was delivered.
                md5 = GetMD5(targetFile);
                // associationFile comes back as the executable path that IsProcessStarted must
                // match.
                ExecuteShell(targetFile, openExe, ref associationFile);

                // Polls with the configured retry count; failing to see the process shows M602 and
                // aborts.
                if (!IsProcessStarted(associationFile))
                {
                    ObtatoMessages.Instance.ShowM602(targetFile.FileName);
                    throw new AbortException();
                }
            }
            catch (AbortException)
            {
                IsSucceeded = false;
                return;
            }
            catch (FatalErrorException)
            {
                IsSucceeded = false;
                throw;
            }
            catch (Exception)
            {
                ObtatoMessages.Instance.ShowM600(targetFile.FileName);
                IsSucceeded = false;
                return;
            }
            finally
            {
                try
                {
                    /*
                     * ロック後処理
                     */
                    if (md5 != null)
                    {
                        UpdateYDInfoFileInfo(targetFile, md5, associationFile);
                        UpdateYDStruct(targetFile);
                    }
                }
                catch (AbortException)
                {
                    // Errors while recording only clear IsSucceeded; only M600 is shown here,
                    // because UpdateYDInfoFileInfo shows M604 itself before it aborts.
                    IsSucceeded = false;
                }
                catch (FatalErrorException)
                {
                    IsSucceeded = false;
                    throw;
                }
                catch (Exception)
                {
                    ObtatoMessages.Instance.ShowM600(targetFile.FileName);
                    IsSucceeded = false;
                }
            }
        }

        /// <summary>
        /// Returns null when the file name has no extension; otherwise it returns whatever
        /// executable the association lookup gives for that extension, which may be empty.
        /// </summary>
        private string CheckAssociationFile(FileInfoBaseModel targetFile)
        {
            var extension = FileUtils.GetFileExtension(targetFile.FileName);
            string associationFile = null;
            if (!string.IsNullOrEmpty(extension))
            {
                associationFile = FileAssocitationUtils.GetExecutableAssociation(extension);
            }

            return associationFile;
        }

        /// <summary>
        /// Chooses between a fresh download and only locking: CheckNeedDownload decides, and a
        /// false result from either command aborts without a message from here.
        /// </summary>
        private void DownloadCacheFile(FileInfoBaseModel targetFile, YDStruct.FileInfo ydStructFileInfo)
        {
            // キャッシュフォルダパスを取得
            var folderPath = GetCacheFolderPath(targetFile);

            // キャッシュファイルフルパス
            GetCacheFilePath(targetFile);

            // キャッシュファイルをダウンロードする必要があるかチェック
            if (CheckNeedDownload(ydStructFileInfo, targetFile))
            {
                // ダウンロード処理
                if (!ExecuteFileDownload(targetFile, folderPath))
                {
                    // 処理中断
                    throw new AbortException();
                }
            }
            else
            {
                // ロック取得コマンド
                if (!ExecuteLockCommand(targetFile))
                {
                    throw new AbortException();
                }
            }
        }

        private bool ExecuteFileDownload(FileInfoBaseModel targetFile, string folderPath)
        {
            // Runs the download synchronously through the CommandBase entry point and reports the
            // command's IsSuccess.
            var command = new FileDownload(targetFile.ToList(), folderPath, true, false);
            (command as CommandBase).Execute(null);
            return command.IsSuccess;
        }

        private bool ExecuteLockCommand(FileInfoBaseModel targetFile)
        {
            // Takes the lock synchronously and copies its BusinessExceptionInfo, so callers can
            // inspect why locking failed.
            var command = new LockWork(targetFile, true);
            command.Execute(null);
            BusinessExceptionInfo = command.BusinessExceptionInfo;
            return command.IsSuccess;
        }

        /// <summary>
        /// Starts the executable with the quoted cache path, plus a quoted "convert" or "noconvert"
        /// argument when OpenMode is Convert or NoConvert. For C:\c\a.xls in Convert mode, the
        /// arguments are "C:\c\a.xls" "convert". A Win32Exception from Process.Start shows M602 and
        /// aborts.
        /// </summary>
        private void ExecuteShell(FileInfoBaseModel targetFile, ProductInfoModel openExe, ref string associationFile)
        {
            try
            {
                var filepath = GetCacheFilePath(targetFile);

                // InstalledPath, when set, takes precedence over OpenExePath as the program to
                // start.
                associationFile = !string.IsNullOrEmpty(openExe.InstalledPath) ? openExe.InstalledPath : openExe.OpenExePath;
                if (openExe.OpenMode == IsConvert.Convert)
                {
                    Process.Start(associationFile, $"\"{filepath}\" \"{BootArg_Convert}\"");
                }
                else if (openExe.OpenMode == IsConvert.NoConvert)
                {
                    Process.Start(associationFile, $"\"{filepath}\" \"{BootArg_NoConvert}\"");
                }
                else
                {
                    Process.Start(associationFile, $"\"{filepath}\"");
                }

                // 変換EXEまた最新版で起動された場合は、ロケーションファイルと裏で起動してるプログラムの照合用のプロセス名を変える
                if (!string.IsNullOrEmpty(openExe.InstalledPath))
                {
                    // When InstalledPath was started, the name used for matching switches to
                    // OpenExePath, the process expected to run in the background.
                    associationFile = openExe.OpenExePath;
                }
            }
            catch (Win32Exception)
            {
                ObtatoMessages.Instance.ShowM602(targetFile.FileName);
                throw new AbortException();
            }
        }

        /// <summary>
        /// Hashes the cache file; if FileUtils cannot produce a hash it throws AbortException
        /// without showing a message.
        /// </summary>
        private byte[] GetMD5(FileInfoBaseModel targetFile)
        {
            byte[] hash;

            if (FileUtils.TryGetFileHashCode(GetCacheFilePath(targetFile), out hash))
            {
                return hash;
            }

            throw new AbortException();
        }

        /// <summary>
        /// Opens a file from an existing local copy at previousPath rather than by download. In
        /// order it copies into the cache, locks, hashes, picks a process name and records the
        /// open. It returns the cache file path, or null after any failure. The process name comes
        /// from the shared process path when one is set, otherwise from the file association.
        /// </summary>
        public string MmfOpenFile(FileInfoBaseModel targetFile, string previousPath)
        {
            IsSucceeded = false;
            BusinessExceptionInfo = null;

            byte[] md5 = null;

            var fileInfo = FindYDStructFileInfo(targetFile);

            // Any copy failure returns null, which shows M601 here.
            var filepath = CopyFileToCache(fileInfo, targetFile, previousPath);
            if (filepath == null)
            {
                ObtatoMessages.Instance.ShowM601(targetFile.FileName);
                return null;
            }

            // A failed lock returns null without a message; BusinessExceptionInfo holds the lock
            // command's details.
            if (!ExecuteLockCommand(targetFile))
            {
                return null;
            }

            try
            {
                md5 = GetMD5(targetFile);
                if (md5 == null)
                {
                    throw new AbortException();
                }
            }
            catch (Exception)
            {
                ObtatoMessages.Instance.ShowM600(targetFile.FileName);
                return null;
            }

            // The shared process path is the first choice for the process name; the file
            // association is the fallback.
            var processName = new Observer.ExternalProcessObserver.GetSharedProcessPathWrapper().GetSharedProcessPath();
            if (string.IsNullOrEmpty(processName))
            {
                processName = CheckAssociationFile(targetFile);
            }

            if (string.IsNullOrEmpty(processName))
            {
                // No process name can be found for matching, so the open is refused with M005_10.
                ObtatoMessages.Instance.ShowM005_10();
                return null;
            }

            try
            {
                UpdateYDInfoFileInfo(targetFile, md5, processName);
                UpdateYDStruct(targetFile);
            }
            catch (AbortException)
            {
                return null;
            }
            catch (Exception)
            {
                ObtatoMessages.Instance.ShowM600(targetFile.FileName);
                return null;
            }

            // Only reached after the copy, lock, hash and both record updates have all succeeded.
            IsSucceeded = true;

            return filepath;
        }

        /// <summary>
        /// ファイルをコピーする
        /// </summary>
        /// <param name="ydStructFileInfo">ダウンロードフォルダのファイル情報</param>
        /// <param name="targetFile">ファイルモデル</param>
        /// <param name="previousPath">コピー元ファイルパス</param>
        /// <returns>コピー先ファイルパス</returns>
        private string CopyFileToCache(YDStruct.FileInfo ydStructFileInfo, FileInfoBaseModel targetFile,
            string previousPath)
        {
            // ダウンロードフォルダ設定を確認して、ファイル名マッチがあったらキャッシュパスを返す
            var targetPath = GetCacheFolderPath(targetFile);
            // Clears the way for the copy: the file under the recorded name and the file under the
            // current name are made writable and deleted, or the folder is created when missing.
            // The copy then overwrites. Any exception returns null instead of a path.
            var targetFilePath = Path.Combine(targetPath, targetFile.FileName);

            try
            {
                if (Directory.Exists(targetPath))
                {
                    if (ydStructFileInfo != null)
                    {
                        //ウィンドウロケーションファイルがすでにあるならば上書きのためにソースを削除する
                        var filePath = Path.Combine(targetPath, ydStructFileInfo.FileName);
                        if (File.Exists(filePath))
                        {
                            FileUtils.RemoveReadonyAttribute(filePath);
                            File.Delete(filePath);
                        }
                    }

                    if (File.Exists(targetFilePath))
                    {
                        FileUtils.RemoveReadonyAttribute(targetFilePath);
                        File.Delete(targetFilePath);
                    }
                }
                else
                {
                    CreateFolder(targetPath);
                }

                File.Copy(previousPath, targetFilePath, true);
            }
            catch
            {
                return null;
            }

            return targetFilePath;
        }

        /// <summary>
        /// 変換できるファイル種類を確認する
        /// </summary>
        /// <param name="targetFile">ファイル情報</param>
        /// <param name="associationFile">実行ファイルパス</param>
        /// <returns>起動設定のEXE情報</returns>
        private ProductInfoModel CanConvert(FileInfoBaseModel targetFile, string associationFile)
        {
            // The view model is built from the file, its association and the current Setting.
            // ConvertType NoVersion skips the dialog.
            var vm = new SelectConvertVersionViewModel(targetFile, associationFile, Setting);

            if (vm.ConvertType != ConvertType.NoVersion)
            {
                // 変換確認ダイアログを表示
                ShowSelectConvertView(vm);

                // A null DialogResult means the window was closed with the close button, which
                // aborts. Cancel aborts too. NoConvert falls through to the checks below.
                if (vm.DialogResult.HasValue)
                {
                    if (vm.Result == IsConvert.Convert)
                    {
                        // Convert returns the chosen version at once, so the association, OpenWith
                        // and second extension checks below apply only to the NoConvert and
                        // no-dialog paths.
                        return vm.OpenVersion;
                    }

                    if (vm.Result == IsConvert.Cancel)
                    {
                        // [キャンセル]ボタンの場合、中断
                        throw new AbortException();
                    }

                    if (vm.Result == IsConvert.NoConvert)
                    {
                        // 「いいえ」の場合は、変換無しで起動する
                    }
                }
                else
                {
                    // [×]ボタンの場合、中断
                    throw new AbortException();
                }
            }

            // ユーザーが選択した実行EXEが起動EXE出ない場合はエラー
            if (string.IsNullOrEmpty(associationFile) ||
                string.Equals(associationFile, OpenWithPath, StringComparison.OrdinalIgnoreCase) ||
                vm.OpenVersion == null)
            {
                // Raised when there is no association, the association is the Windows chooser, or
                // the dialog produced no version.
                ObtatoMessages.Instance.ShowM605(targetFile.FileName);

                throw new AbortException();
            }

            // 二次チェック。実行EXEに対応外の拡張子ではないかを確認する
            CheckFileExtension(targetFile,
                string.IsNullOrEmpty(vm.OpenVersion.InstalledPath)
                    ? vm.OpenVersion.OpenExePath
                    : vm.OpenVersion.InstalledPath);

            // The second extension check above reassigned Setting using the chosen executable's
            // file name (InstalledPath when set), and GetCacheFolderPath then uses that entry.
            return vm.OpenVersion;
        }

        private void ShowSelectConvertView(SelectConvertVersionViewModel vm)
        {
            // OpenFile runs on a background command, so the dialog is shown on the UI thread.
            // Invoke blocks until ShowDialog returns, and only then does CanConvert read the
            // dialog result.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var view = new SelectConvertVersionView
                {
                    DataContext = vm,
                    Owner = System.Windows.Application.Current.MainWindow
                };
                view.ShowDialog();
            }));
        }

        /// <summary>
        /// プロセスが起動しているかを確認する
        /// </summary>
        /// <param name="processName">確認するプロセスの完全パス</param>
        /// <param name="isRetry">リトライを行うか</param>
        /// <returns>
        /// true : 起動している
        /// false: 起動していない
        /// </returns>
        private bool IsProcessStarted(string processName, bool isRetry = true)
        {
            // Lists the executable paths of processes in this session through WMI and compares
            // each with processName, full path and case-insensitive. With retries, the count comes
            // from the ExecuteRetryCount app setting, or 10 when it is missing or unparsable.
            // Without retries there is one attempt. Every miss sleeps one second, so 10 attempts
            // wait about 10 seconds before returning false; a count of zero or less returns false
            // at once.
            var currentSessionId = Process.GetCurrentProcess().SessionId;

            int i = 0;
            int retryCount = 1;
            if (isRetry)
            {
                if (!int.TryParse(
                        System.Configuration.ConfigurationManager.AppSettings["ExecuteRetryCount"],
                        out retryCount))
                {
                    retryCount = 10;
                }
            }

            using (var searcher =
                   new ManagementObjectSearcher(
                       new WqlObjectQuery($"SELECT * FROM WIN32_PROCESS WHERE SESSIONID = {currentSessionId}")))
            {
                for (i = 0; i < retryCount; i++)
                {
                    // The query is re-run on each attempt; EXECUTABLEPATH can be null for some
                    // processes, which is why the comparison below skips nulls.
                    var process = searcher.Get().Cast<ManagementObject>().Select(o => o["EXECUTABLEPATH"]).ToList();
                    // 指定したプロセスの起動を確認
                    if (0 < process.Count)
                    {
                        if (process.Any(n => n != null && string.Equals(n.ToString(), processName, StringComparison.OrdinalIgnoreCase)))
                        {
                            return true;
                        }
                    }

                    // 少し待機する
                    Thread.Sleep(1000);
                }
            }

            return false;
        }

        /// <summary>
        /// WMIが起動しているかを確認する
        /// </summary>
        private void CheckIsWMIEnable()
        {
            // プロセス取得
            try
            {
                // Runs and disposes a process query only to prove WMI answers, since
                // IsProcessStarted and CanMultipleStarts depend on it; any failure shows M603 and
                // aborts.
                using (var searcher = new ManagementObjectSearcher(new WqlObjectQuery("SELECT * FROM WIN32_PROCESS")))
                {
                    using (searcher.Get())
                    {
                    }
                }
            }
            catch
            {
                ObtatoMessages.Instance.ShowM603();
                throw new AbortException();
            }
        }

        /// <summary>
        /// 起動EXE設定とファイルの拡張子の確認
        /// </summary>
        /// <param name="targetFile"></param>
        private void CheckFileExtension(FileInfoBaseModel targetFile, string associationFile = "")
        {
            // Loads the open-executable settings and assigns Setting to the entry matching the
            // extension and the executable's file name (empty when none is given). No match shows
            // M606 and aborts. If the settings fail to initialize, no check is made and Setting
            // keeps its previous value.
            var extension = FileUtils.GetFileExtension(targetFile.FileName);

            var filename = "";
            if (!string.IsNullOrEmpty(associationFile))
            {
                filename = Path.GetFileName(associationFile);
            }

            var setting = new OpenExeSettings();

            if (setting.Initialize())
            {
                Setting = setting.IsTarget(extension, filename);

                if (Setting == null)
                {
                    ObtatoMessages.Instance.ShowM606(targetFile.FileName);
                    throw new AbortException();
                }
            }
        }

        /// <summary>
        /// The download is skipped only when the cache file exists, a YDStruct record exists and
        /// the version strings are equal. For example, recorded "3" with model version 3 locks
        /// instead of downloading, and recorded "2" downloads again.
        /// </summary>
        private bool CheckNeedDownload(YDStruct.FileInfo ydStructFileInfo, FileInfoBaseModel targetFile)
        {
            // ウィンドウ位置ファイルの存在チェック
            // ファイルバージョンのチェック
            var filepath = GetCacheFilePath(targetFile);
            if (File.Exists(filepath) && ydStructFileInfo != null)
            {
                if (ydStructFileInfo.FileVersion == targetFile.FileVersion.ToString())
                {
                    return false;
                }
            }

            return true;
        }

        private void CheckFileWriteAccess(FileInfoBaseModel targetFile)
        {
            // Resolves the cache file path for the model and applies the path overload to it.
            var filepath = GetCacheFilePath(targetFile);
            CheckFileWriteAccess(filepath);
        }

        private void CheckFileWriteAccess(string filepath)
        {
            if (File.Exists(filepath))
            {
                // Opening for write and disposing at once is only a probe: it throws if the file
                // cannot be written, and succeeds silently when it can.
                using (File.Open(filepath, FileMode.Open, FileAccess.Write))
                {
                    // 正常終了
                }
            }
        }

        /// <summary>
        /// マルチスタート可否を確認する
        /// </summary>
        /// <param name="product">プロダクト</param>
        private void CanMultipleStarts(ProductInfoModel product)
        {
            // A null or true CanMultipleStarts allows the launch. Otherwise an empty OpenExePath
            // throws a plain Exception, which OpenFile reports as M600. Both the open and the
            // installed executable are checked with a single attempt each, and if either is
            // running, M609 is shown and the open aborts.
            if (product.CanMultipleStarts == null || product.CanMultipleStarts.Value)
            {
                return;
            }

            if (string.IsNullOrEmpty(product.OpenExePath))
            {
                throw new Exception();
            }

            // 起動EXE・変換EXEのどちらかが起動している場合はエラー
            if (IsProcessStarted(product.OpenExePath, false) ||
                (!string.IsNullOrEmpty(product.InstalledPath) && IsProcessStarted(product.InstalledPath, false)))
            {
                ObtatoMessages.Instance.ShowM609(product.ProductName);
                throw new AbortException();
            }
        }

        /// <summary>
        /// Updates YDInfo inside Begin, ReadFile, Commit and End. A failed commit becomes an abort,
        /// and the finally block still removes the file id from the upload ignore list. The outer
        /// catch turns any failure, including that abort, into M604 and an AbortException.
        /// </summary>
        private void UpdateYDInfoFileInfo(FileInfoBaseModel targetFile, byte[] md5, string processName)
        {
            var filepath = GetCacheFilePath(targetFile);
            try
            {
                using (var ydInfo = new YDInfo())
                {
                    ydInfo.Begin();
                    ydInfo.ReadFile();

                    var info = UpdateYDInfo(ydInfo, targetFile, filepath, md5, processName);

                    try
                    {
                        ydInfo.Commit();
                    }
                    catch
                    {
                        throw new AbortException();
                    }
                    finally
                    {
                        UploadIgnoreList.Instance.DeleteUploadList(info.OpenedFileID);
                    }

                    ydInfo.End();
                }
            }
            catch
            {
                ObtatoMessages.Instance.ShowM604(targetFile.FileName);
                throw new AbortException();
            }
        }

        /// <summary>
        /// Replaces any existing open-file record for the same FileId with a fresh one, so each
        /// file has a single entry. It also drops any CreateFiles entry whose path equals the cache
        /// path, ignoring case, so a file tracked as newly created at that path is tracked as
        /// opened instead.
        /// </summary>
        public YDInfo.OpenFileInfo UpdateYDInfo(YDInfo ydInfo, FileInfoBaseModel targetFile, string openedCashFilePath,
            byte[] md5, string processName)
        {
            var ydInfoEntry = YDUtils.CreateOpenFileTempInfoNode(targetFile);

            // オープンファイル情報ブロック更新
            var info = ydInfo.OpenFiles.FirstOrDefault(i => i.OpenedFileID == targetFile.FileId);
            if (info != null)
            {
                ydInfo.OpenFiles.Remove(info);
            }

            info = CreateOpenFileInfoFromModel(targetFile, openedCashFilePath, md5, processName);

            //メール添付ファイルの場合などでログイン情報が設定されていない時はVolumeで対応
            if (AppModel.Instance.Login.AuthInfoList[0].AuthType == AuthenticationType.ObtatoId)
            {
                info.UserInfo = new YDInfo.User()
                {
                    IsObtatoID = true,
                    ID = AppModel.Instance.Login.AuthInfoList[0].Id
                };
            }
            else
            {
                info.UserInfo = new YDInfo.User()
                {
                    IsObtatoID = false,
                    ID = ((FileInfoBaseModel) targetFile.Root).FileName
                };
            }

            info.Entities.Add(ydInfoEntry);
            ydInfo.OpenFiles.Add(info);

            ydInfo.CreateFiles.RemoveAll(r => r.CreatedFileName.ToLowerInvariant() == openedCashFilePath.ToLowerInvariant());

            return info;
        }

        /// <summary>
        /// 画面から取得したファイル情報からオープンファイル情報ブロックを生成する
        /// 生成されたオブジェクトを下記のYD情報ブロック生成メソッドのパラメータに設定することで
        /// YD情報ブロックを作成することができる
        /// </summary>
        /// <param name="targetFile"></param>
        /// <param name="openedCashFilePath"></param>
        /// <param name="md5"></param>
        /// <param name="processName"></param>
        private YDInfo.OpenFileInfo CreateOpenFileInfoFromModel(FileInfoBaseModel targetFile, string openedCashFilePath,
            byte[] md5, string processName)
        {
            // A new RecordID is generated on every call. MD5 is written by BitConverter.ToString
            // as hyphen-separated hex pairs, so bytes 0x1A and 0x2B become "1A-2B", and a null
            // array throws.
            return new YDInfo.OpenFileInfo()
            {
                RecordID = Guid.NewGuid(),
                LockInfo = targetFile.FileLockId,
                OpenedFileName = targetFile.FileName,
                OpenedFileID = targetFile.FileId,
                OpenedFilePath = openedCashFilePath,
                CacheFolder = targetFile.Parent.FileName,
                CacheFolderID = targetFile.ParentId,
                ProcessName = processName,
                MD5 = BitConverter.ToString(md5)
            };
        }

        /// <summary>
        /// Reads YDStruct, updates it and commits under Begin and End; exceptions pass to the
        /// caller, which reports them.
        /// </summary>
        private void UpdateYDStruct(FileInfoBaseModel targetFile)
        {
            using (var yd = new YDStruct())
            {
                yd.Begin();
                yd.ReadFile();

                UpdateYDStructRoot(yd, targetFile);

                yd.Commit();
                yd.End();
            }
        }

        /// <summary>
        /// Ensures the root entry, then the folder entry under it, then exactly one file entry for
        /// this FileId exists. A missing root or folder is created, and an older file entry is
        /// removed before the new one is added.
        /// </summary>
        private void UpdateYDStructRoot(YDStruct yd, FileInfoBaseModel targetFile)
        {
            var rootEntry = yd.Entries.FirstOrDefault(i => i.FileID == ((FileInfoBaseModel) targetFile.Root).FileId);
            if (rootEntry == null)
            {
                // ルートファイル情報ブロック生成
                rootEntry = GetYDStructRootInfoFromModel(targetFile);
                yd.Entries.Add(rootEntry);
            }

            // Looks the folder up with the same root tuple and parent id used for the cache path,
            // so the record matches the folder the file was written to.
            var folderEntry = yd.FindFolder(targetFile.Root is CommonRootModel,
                ((FileInfoBaseModel) targetFile.Root).FileId, ((FileInfoBaseModel) targetFile.Root).FileName,
                targetFile.ParentId);
            if (folderEntry == null)
            {
                // フォルダファイル情報ブロック生成
                folderEntry = GetYDStructFolderInfoFromModel(targetFile);
                rootEntry.Folders.Add(folderEntry);
            }
            else
            {
                var file = folderEntry.Files.FirstOrDefault(i => i.FileID == targetFile.FileId);
                if (file != null)
                {
                    // 重複エントリを削除
                    folderEntry.Files.Remove(file);
                }
            }

            // ファイル情報ブロック生成
            folderEntry.Files.Add(GetYDStructFileInfoFromModel(targetFile));
        }

        /// <summary>
        /// ウィンドウ位置ファイルから対象ファイルの情報を取得する
        /// </summary>
        /// <param name="targetFile"></param>
        /// <returns></returns>
        private YDStruct.FileInfo FindYDStructFileInfo(FileInfoBaseModel targetFile)
        {
            // Reads YDStruct and ends the transaction before searching, since only the loaded data
            // is needed. Any read error is swallowed and gives null, which makes the caller
            // download again and skip the rename step.
            YDStruct.FileInfo ret = null;

            try
            {
                using (var yd = new YDStruct())
                {
                    yd.Begin();
                    yd.ReadFile();
                    yd.End();

                    // 該当フォルダファイルを検索
                    var folderEntry = yd.FindFolder(targetFile.Root is CommonRootModel,
                        ((FileInfoBaseModel) targetFile.Root).FileId, ((FileInfoBaseModel) targetFile.Root).FileName,
                        targetFile.ParentId);
                    if (folderEntry != null)
                    {
                        // 該当ファイル情報を検索
                        return folderEntry.Files.FirstOrDefault(i => i.FileID == targetFile.FileId);
                    }
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// 画面から取得したファイル情報から、ウィンドウ位置ファイルのルートファイル情報ブロックを生成する
        /// </summary>
        /// <param name="targetFile">Model</param>
        private YDStruct.RootInfo GetYDStructRootInfoFromModel(FileInfoBaseModel targetFile)
        {
            // The name comes from the same helper used for the cache folder name, so both stay
            // aligned with FindFolder lookups.
            return new YDStruct.RootInfo()
            {
                Name = GetCasheFolderName(targetFile),
                FileID = ((FileInfoBaseModel) targetFile.Root).FileId,
            };
        }

        /// <summary>
        /// 画面から取得したファイル情報から、ウィンドウ位置ファイルのフォルダファイル情報ブロックを生成する
        /// </summary>
        /// <param name="targetFile">Model</param>
        private YDStruct.FolderInfo GetYDStructFolderInfoFromModel(FileInfoBaseModel targetFile)
        {
            // The folder name is the parent id as text, the same value used as the last segment of
            // the default cache path.
            return new YDStruct.FolderInfo()
            {
                Name = targetFile.ParentId.ToString(),
                FileID = targetFile.ParentId,
            };
        }

        /// <summary>
        /// 画面から取得したファイル情報から、ウィンドウ位置ファイルのファイル情報ブロックを生成する
        /// </summary>
        /// <param name="targetFile">Model</param>
        private YDStruct.FileInfo GetYDStructFileInfoFromModel(FileInfoBaseModel targetFile)
        {
            // The version is stored as a string so CheckNeedDownload can compare it with
            // FileVersion.ToString(); LastTimeStamp records the local time of this open.
            return new YDStruct.FileInfo()
            {
                FileID = targetFile.FileId,
                FileVersion = targetFile.FileVersion.ToString(),
                FileName = targetFile.FileName,
                LastTimeStamp = DateTime.Now
            };
        }
    }
}
