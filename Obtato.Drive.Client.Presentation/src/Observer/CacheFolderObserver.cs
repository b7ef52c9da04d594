using System;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Observer
{
    /// <summary>
    /// キャッシュフォルダの監視
    /// 開いたファイルと同じキャッシュフォルダに新しく作られたファイルを、YDInfo の作成ファイルとして記録する。
    /// (記録したファイルは、開いたファイルの反映時に一緒にアップロードされる)
    /// </summary>
    public class CacheFolderObserver
    {
        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        public static CacheFolderObserver Instance { get; } = new CacheFolderObserver();

        private FileSystemWatcher _watcher;

        private Dispatcher _dispatcher;

        private CacheFolderObserver()
        {
        }

        /// <summary>
        /// 監視を始める。記録は渡されたDispatcher(UIスレッド)で行う。
        /// </summary>
        public void StartProcess(Dispatcher dispatcher)
        {
            if (_watcher != null)
            {
                return;
            }

            _dispatcher = dispatcher;
            FileUtility.CheckExistanceAndCreateYDFolder();
            _watcher = new FileSystemWatcher(FileUtility.YDFolderPath)
            {
                IncludeSubdirectories = true,
                NotifyFilter = NotifyFilters.FileName,
            };
            _watcher.Created += (sender, e) => _dispatcher.BeginInvoke(new Action(() => this.RegistCreatedFile(e.FullPath)));
            _watcher.Renamed += (sender, e) => _dispatcher.BeginInvoke(new Action(() => this.RegistCreatedFile(e.FullPath)));
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// 監視を止める。
        /// </summary>
        public void StopProcess()
        {
            var watcher = _watcher;
            _watcher = null;
            watcher?.Dispose();
        }

        private void RegistCreatedFile(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return;
                }

                using (YDInfo ydInfo = new YDInfo())
                {
                    ydInfo.Begin();
                    ydInfo.ReadFile();

                    // 開いたファイルそのもの、記録済みのファイルは対象外
                    if (ydInfo.OpenFiles.Any(n => string.Equals(n.OpenedFilePath, path, StringComparison.OrdinalIgnoreCase))
                        || ydInfo.CreateFiles.Any(n => string.Equals(n.CreatedFileName, path, StringComparison.OrdinalIgnoreCase)))
                    {
                        ydInfo.End();
                        return;
                    }

                    var folder = Path.GetDirectoryName(path);
                    var openFile = ydInfo.OpenFiles.FirstOrDefault(n => n.IsLoginUserFile()
                        && string.Equals(Path.GetDirectoryName(n.OpenedFilePath), folder, StringComparison.OrdinalIgnoreCase));
                    if (openFile == null)
                    {
                        ydInfo.End();
                        return;
                    }

                    ydInfo.CreateFiles.Add(new YDInfo.CreateFileInfo()
                    {
                        CreatedFileName = path,
                        OpenFileRecordID = openFile.RecordID,
                        UserInfo = openFile.UserInfo,
                        CacheFolder = openFile.CacheFolder,
                        CacheFolderID = openFile.CacheFolderID,
                    });
                    ydInfo.Commit();
                    ydInfo.End();
                }
            }
            catch (Exception ex)
            {
                new Logger().Error(MaintenanceCode.Empty, "キャッシュフォルダの監視に失敗しました。", ex);
            }
        }
    }
}
