/*
 * Downloads a file in the background with WebClient into a temporary file, then moves it to an
 * archive location and extracts it, reporting progress, completion, cancellation and errors to the
 * application's mainBar. ExecuteDownload creates the temporary file and starts the transfer.
 * WebClient then raises DownloadProgressChanged and DownloadFileCompleted, which share
 * temporaryFilename with DownloadCancel. When bParamSingle is set, the archive becomes
 * LatestModuleList.zip under latestModuleListPath. Otherwise it goes into a per-module folder and
 * is extracted only if its size matches fileSize.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows;
using log4net;

namespace WebInstallerClient
{
    public class Downloader : IDisposable
    {
        /// <summary>
        /// Taken once from Application.Current in the constructor and used by every handler to
        /// reach mainBar and the download parameters.
        /// </summary>
        private App currentApp;

        private WebClient client;
        /// <summary>
        /// Set by each ExecuteDownload call and read later by the completion handler and
        /// DownloadCancel, so a new start replaces the path they act on.
        /// </summary>
        private string temporaryFilename;

        public Downloader()
        {
            // アプリケーションのインスタンスを保持
            currentApp = Application.Current as App;

            client = new WebClient();
            // Handlers are attached once per instance, so one Downloader can serve repeated
            // downloads without subscribing twice.
            client.DownloadFileCompleted += DownloadFileCompleted;
            client.DownloadProgressChanged += DownloadProgressChanged;
        }

        public void Dispose()
        {
            if (client != null)
            {
                client.Dispose();
            }
        }

        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ILog Log = LogManager.GetLogger(Assembly.GetExecutingAssembly().FullName);

            // Cancellation is checked before Error, so a cancelled transfer is never reported as a
            // failure.
            if (e.Cancelled)
            {
                // キャンセル
                Log.Info("モジュールのダウンロードキャンセル");
                DeleteFile(temporaryFilename);
                currentApp.mainBar.DownloadCancel();
                return;
            }

            Log.Info("モジュールのダウンロード完了");
            if (e.Error == null)
            {
                string filename = String.Empty;

                try
                {
                    // 正常終了
                    currentApp.mainBar.DownloadComplete();

                    if (currentApp.bParamSingle)
                    {
                        //最終モジュールリストの場合

                        // モジュールリストのフルパス
                        filename = currentApp.latestModuleListPath + @"\LatestModuleList.zip";

                        // 一時ファイルを移動
                        FilePath.MoveArchiveFolder(temporaryFilename, filename);

                        // 一時ファイル消す
                        DeleteFile(temporaryFilename);

                        // 解凍
                        FilePath.ExtractZip(filename);
                    }
                    else
                    {
                        //モジュールの場合

                        // モジュールのフルパス
                        string companyAppPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                        // For example, moduleID 42 gives the folder ...\Obtato\Archive\Module42
                        // and the file 42.zip inside it.
                        string directory = companyAppPath + @"\Obtato\Archive\Module" + currentApp.moduleID;
                        Directory.CreateDirectory(directory);
                        filename = directory + @"\" + currentApp.moduleID + @".zip";

                        // 一時ファイルを移動
                        FilePath.MoveArchiveFolder(temporaryFilename, filename);

                        // 一時ファイル消す
                        DeleteFile(temporaryFilename);

                        // DownloadComplete has already been shown at this point, so a size
                        // mismatch is reported by a later DownloadError.
                        if (FilePath.CheckFileSize(filename, currentApp.fileSize))
                        {
                            // 解凍
                            FilePath.ExtractZip(filename);
                        }
                        else
                        {
                            Log.Error("ダウンロードファイルサイズ不一致");

                            // ファイルを消す
                            DeleteFile(filename);

                            currentApp.mainBar.DownloadError();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while moving, checking or extracting removes both the temporary
                    // file and the moved archive.
                    Log.Error("モジュールのダウンロード後処理失敗", ex);

                    // 一時ファイル消す
                    DeleteFile(temporaryFilename);

                    // 移動済みのファイルがあれば消す
                    if (filename != null)
                    {
                        DeleteFile(filename);
                    }

                    currentApp.mainBar.DownloadError();
                }
            }
            else
            {
                // エラー
                Log.Error("モジュールのダウンロード失敗", e.Error);
                currentApp.mainBar.DownloadError();
            }
        }

        /// <summary>
        /// Multiplying before dividing keeps integer precision: 512 of 2048 bytes gives 51200 /
        /// 2048 = 25 percent.
        /// </summary>
        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // プログレスバーの進捗をセット
            currentApp.mainBar.UpdateDispProgressBar((int)(e.BytesReceived * 100 / e.TotalBytesToReceive));
        }

        public void DownloadCancel()
        {
            // DeleteFile tolerates a missing or locked file, and the completion handler deletes
            // the file again once the cancellation finishes.
            DeleteFile(temporaryFilename);
            client.CancelAsync();
        }

        /// <summary>
        /// Returns true once the transfer has started, not when it ends; it returns false if
        /// creating the temporary file, parsing the URL or starting the request throws.
        /// </summary>
        public bool ExecuteDownload(String url)
        {
            ILog Log = LogManager.GetLogger(Assembly.GetExecutingAssembly().FullName);

            // ファイルの非同期ダウンロード
            try
            {
                // GetTempFileName creates an empty file on disk, which WebClient then overwrites.
                temporaryFilename = this.CreateTempFile();
                Log.InfoFormat("モジュールのダウンロード開始 URL:{0} 保存先:{1}", url, temporaryFilename);
                client.DownloadFileAsync(new Uri(url), temporaryFilename);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("モジュールのダウンロードを開始できませんでした", ex);
                return false;
            }
        }

        /// <summary>
        /// Only IOException is swallowed; other exceptions from File.Exists or File.Delete reach
        /// the caller.
        /// </summary>
        public void DeleteFile(String fullPathFileName)
        {
            try
            {
                if (File.Exists(fullPathFileName))
                {
                    File.Delete(fullPathFileName);
                }
            }
            catch (IOException)
            {
            }
        }

        private string CreateTempFile()
        {
            return System.IO.Path.GetTempFileName();
        }
    }
}
