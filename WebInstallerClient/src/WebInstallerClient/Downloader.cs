/*
 * Downloads one file asynchronously with WebClient into a temporary file, reports percent progress
 * to an IDownloadBar, and on success moves the file to an archive location chosen by
 * CommandLineParameter and extracts it. ExecuteDownload only starts the transfer. The WebClient
 * events then run DownloadProgressChanged and DownloadFileCompleted, which call back into the bar.
 * DownloadCancel aborts the transfer, and the completion handler afterwards takes its cancelled
 * branch. temporaryFilename is shared by ExecuteDownload, the handlers and DownloadCancel. Each
 * instance owns its WebClient, which Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.IO;
using log4net;

namespace WebInstallerClient {
    /// <summary>
    /// URLからのダウンロード
    /// </summary>
    public class Downloader : IDisposable {
        private IDownloadBar mainBar;
        private CommandLineParameter param;
        private WebClient client;
        /// <summary>
        /// Set by each ExecuteDownload call and null before the first one; DeleteFile treats null
        /// as a missing file.
        /// </summary>
        private String temporaryFilename;

        public Downloader(IDownloadBar mainBar, CommandLineParameter param) {
            this.mainBar = mainBar;
            this.param = param;
            client = new System.Net.WebClient();
            // The handlers are attached once here, so every download on this instance reports to
            // the same bar.
            client.DownloadFileCompleted += DownloadFileCompleted;
            client.DownloadProgressChanged += DownloadProgressChanged;
        }

        /// <summary>
        /// Disposeパターンの実装 http://msdn.microsoft.com/ja-jp/library/fs2xkftw.aspx
        /// </summary>
        public void Dispose() {
            if (client != null) {
                client.Dispose();
            }
        }

        /// <summary>
        /// ファイルのダウンロードが完了したときに起こるイベント
        /// </summary>
        /// <remarks>通信完了・キャンセル・エラーうんぬんにかかわらずに呼ばれる</remarks>
        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
            var logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            // A cancelled transfer removes the partial temporary file, notifies the bar and skips
            // all archive handling.
            if (e.Cancelled) {
                logger.Info("モジュールのダウンロードキャンセル");
                DeleteFile(temporaryFilename);
                mainBar.DownloadCancel();
                return;
            }
            logger.Info("モジュールのダウンロード完了");
            if (e.Error == null) {
                // ダウンロードファイルを一時ファイルからアーカイブ先へ移動
                string downloadfilename = "";
                try {
                    // The bar is told the download completed before the move and extraction run;
                    // if those steps throw, DownloadError follows.
                    mainBar.DownloadComplete();

                    // In single mode the file is saved as LatestModuleList.zip in
                    // latestModuleListPath and extracted without a size check.
                    if (param.bParamSingle) {
                        downloadfilename = param.latestModuleListPath + "\\LatestModuleList.zip";
                        FilePath.MoveArchiveFolder(temporaryFilename, downloadfilename);
                        DeleteFile(temporaryFilename);
                        FilePath.ExtractZip(downloadfilename);
                    }else {
                        // Otherwise each module gets its own folder whose name ends in "Module"
                        // followed by the ID. For example, moduleID 12 gives Module12\12.zip.
                        string dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Obtato\Archive\Module" + param.moduleID.ToString();
                        System.IO.Directory.CreateDirectory(dir);
                        
                        downloadfilename = dir + @"\" + param.moduleID.ToString() + ".zip";
                        FilePath.MoveArchiveFolder(temporaryFilename, downloadfilename);
                        DeleteFile(temporaryFilename);//tempファイル削除

                        // On a size mismatch the archive is deleted and the exit code is set to
                        // -1, but DownloadError is not called.
                        if (FilePath.CheckFileSize(downloadfilename, param.fileSize)) {
                            FilePath.ExtractZip(downloadfilename);
                        }
                        else {
                            logger.Error("ダウンロードファイルサイズ不一致");
                            DeleteFile(downloadfilename);//保存したarchiveファイル削除
                            Environment.ExitCode = -1;
                        }
                    }
                }
                catch(System.Exception ex){
                    // Any failure while moving, checking or extracting removes both the temporary
                    // file and the archive before the bar is told.
                    logger.Error("モジュールのダウンロード後処理失敗", ex);
                    DeleteFile(temporaryFilename);//tempファイル削除
                    if (downloadfilename != null) {
                        DeleteFile(downloadfilename);//保存したarchiveファイル削除
                    }
                    mainBar.DownloadError();
                    return;
                }
            } else {
                logger.Error("モジュールのダウンロード失敗", e.Error);
                mainBar.DownloadError();
                return;
            }
        }

        /// <summary>
        /// 「1.通信状況を更新するとき」が終わる時点で発生するイベント http://msdn.microsoft.com/ja-jp/library/system.net.webclient.downloadprogresschanged.aspx
        /// </summary>
        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e){
            // The multiplication by 100 is done in long before dividing. For example, 3,000,000 of
            // 4,000,000 bytes gives 300,000,000 / 4,000,000 = 75, with no int overflow on large
            // files.
            mainBar.UpdateDispProgressBar((int)(e.BytesReceived * (long)100 / e.TotalBytesToReceive));
        }

        /// <summary>
        /// 一時ファイルを削除し、ダウンロードをキャンセルする
        /// </summary>
        public void DownloadCancel() {
            // The completion handler later runs with Cancelled set, deletes the file again as a
            // no-op and calls the bar's DownloadCancel.
            DeleteFile(temporaryFilename);
            client.CancelAsync();
        }

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        public bool ExecuteDownload(string url) {
            var logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            try {
                // GetTempFileName creates an empty file, which the download then overwrites.
                temporaryFilename = CreateTempFile();
                WebInstallerClient.Common.SecurityProtocol.SecurityProtocolUtil.SetTLS12();
                logger.InfoFormat("モジュールのダウンロード開始 URL:{0} 保存先:{1}", url, temporaryFilename);
                // This returns as soon as the transfer starts, so true means only that it started.
                // An invalid URL or a temp-file failure throws before this point and returns false
                // without raising any event.
                client.DownloadFileAsync(new System.Uri(url), temporaryFilename);
                return true;
            } catch (System.Exception e) {
                logger.Error("モジュールのダウンロードを開始できませんでした", e);
                return false;
            }
        }

        /// <summary>
        /// なんやかんやいろいろして不要になったファイルを削除する
        /// 正常系・異常系どちらでも
        /// </summary>
        public void DeleteFile(String fullPathFileName) {
            try {
                // A null or missing path is a no-op, and only an IOException during the delete is
                // swallowed.
                if (File.Exists(fullPathFileName)) {
                    File.Delete(fullPathFileName);
                }
            } catch (IOException) { }
        }

        private string CreateTempFile() {
            return Path.GetTempFileName();
        }
    }
}
