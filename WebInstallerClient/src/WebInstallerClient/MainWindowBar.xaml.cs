/*
 * Runs the download progress window. On load it registers itself with the App, creates a
 * Downloader from the app's parameters and starts one download: either the module list, whose URL
 * is read from the current user's registry, or the module URL given in the parameters. The
 * Downloader reports back through the IDownloadBar methods for progress, cancellation, error and
 * completion. Each ending sets the process exit code, disposes the Downloader and closes the
 * window. canClose blocks closing while a download is running.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.ComponentModel;
using System.Windows.Threading;
using Microsoft.Win32;
using log4net;

namespace WebInstallerClient {
    /// <summary>
    /// MainWindowBar.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindowBar : Window, IDownloadBar {
        /// <summary>
        /// Default module-list address, used when the registry key or value is missing or cannot be
        /// read.
        /// </summary>
        private const String LatestModuleListUrlHonban = @"https://inst-cdn.example/config/LatestModuleList.zip";

        private Downloader _downloader;
        private App currentApp;
        /// <summary>
        /// Read by Bar_Closing. It is false only from Window_Loaded until one of the ending paths,
        /// so the window cannot be closed mid-download.
        /// </summary>
        private bool canClose;

        public MainWindowBar() {
            currentApp = Application.Current as App;
            InitializeComponent();
            canClose = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            var logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly().FullName);
            // ダイアログでキャンセルとプレス可能に
            canClose = false;

            // Appクラスにこのインスタンスを登録して別のクラスから操作しやすいように 
            currentApp.mainBar = this;
            this._downloader = new Downloader(this, currentApp.param);            
            Activate();
            // bParamSingle selects the module-list download; otherwise moduleURL from the
            // parameters is fetched directly.
            if (currentApp.param.bParamSingle) {
                //LatestModuleListのURL取得
                logger.Info("モジュールリストのダウンロート元取得");
                String url;
                // A missing key, a missing value or any read failure falls back to the default
                // address, and finally always closes the key.
                RegistryKey key = null;
                try {
                    key = Registry.CurrentUser.OpenSubKey(@"Software\Obtato\WebInstaller");
                    if (key == null) {
                        logger.Info("モジュールリストのダウンロート元 - キーなし");
                        url = LatestModuleListUrlHonban;
                    } else {
                        url = (string)key.GetValue("LatestModuleListUrl");
                        if (url == null) {
                            logger.Info("モジュールリストのダウンロート元 - 値なし");
                            url = LatestModuleListUrlHonban;
                        }
                    }
                } catch (Exception ex) {
                    logger.Error("Software\\Obtato\\WebInstaller読み取り失敗", ex);
                    url = LatestModuleListUrlHonban;
                }finally {
                    if (key != null) {
                        key.Close();
                        key = null;
                    }
                }
                //ダウンロード開始
                if (!this._downloader.ExecuteDownload(url)) {
                    // When ExecuteDownload returns false, the window ends through the error path
                    // with exit code -1.
                    DownloadError();
                }
            } else {
                if (!this._downloader.ExecuteDownload(currentApp.param.moduleURL)) {
                    DownloadError();
                }
            }
        }

        /// <summary>
        /// Cancel button: stops the Downloader, then ends the same way as DownloadCancel, with exit
        /// code -1.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e) {
            textBlock1.Text = ("キャンセルします");
            this._downloader.DownloadCancel();
            Environment.ExitCode = -1;
            progressBar1.Value = 0;
            button1.IsEnabled = false;
            // canClose must be true before Close, or Bar_Closing would cancel the close.
            canClose = true;
            _downloader.Dispose();
            this.Close();
        }

        /// <summary>
        /// プログレスバーを更新する
        /// </summary>
        /// <param name="progress">プログレスバーに反映する値</param>
        public void UpdateDispProgressBar(int progress) {
            // The value is assigned as given, so it must lie within progressBar1's range.
            progressBar1.Value = progress;
        }

        /// <summary>
        /// ダウンロードがキャンセルされたときに呼び出されるメソッド
        /// </summary>
        public void DownloadCancel() {
            textBlock1.Text = ("キャンセルします");
            progressBar1.Value = 0;
            button1.IsEnabled = false;
            Environment.ExitCode = -1;
            canClose = true;
            _downloader.Dispose();

            this.Close();
        }

        /// <summary>
        /// Ends with exit code -1 without changing the displayed text.
        /// </summary>
        public void DownloadError() {
            Environment.ExitCode = -1;
            canClose = true;
            _downloader.Dispose();

            this.Close();
        }
        
        public void DownloadComplete() {
            textBlock1.Text = ("ダウンロードが完了しました");
            button1.IsEnabled = false;
            // 0 is the only success code; the cancel and error paths set -1.
            Environment.ExitCode = 0;
            canClose = true;
            _downloader.Dispose();

            this.Close();
        }

        private void Bar_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // Refuses any close request, whether from the user or the system, while a download is
            // running.
            if(!canClose)
                e.Cancel = true;
        }

    }
}
