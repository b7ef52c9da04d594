/*
 * Progress window that drives one download and decides when the application may close. On load it
 * registers itself in App.mainBar and picks the URL. In single mode this is the
 * LatestModuleListUrl value under a current-user registry key, with the built-in default used when
 * the key or value is missing or reading fails; otherwise it is App.moduleURL. canClose stays
 * false while downloading, so Bar_Closing rejects closing. Every ending path sets the exit code,
 * sets canClose, disposes the downloader and closes.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using log4net;
using Microsoft.Win32;

namespace WebInstallerClient
{
    /// <summary>
    /// Interaction logic for MainWindowBar.xaml
    /// </summary>
    public partial class MainWindowBar : Window
    {
        private const string LatestModuleListUrlHonban = @"https://downloads.example/config/LatestModuleList.zip";
        
        /// <summary>
        /// Created in Window_Loaded; each ending handler disposes it before closing.
        /// </summary>
        private Downloader _downloader;

        //アプリケーション
        private App currentApp;

        //Windowを閉じていいか
        private bool canClose;

        /// <summary>
        /// The as-cast gives null if the running Application is not App. canClose starts true so
        /// the window can close before loading begins.
        /// </summary>
        public MainWindowBar()
        {
            // アプリケーションのインスタンスを保持
            currentApp = Application.Current as App;

            InitializeComponent();
            canClose = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ILog Log = LogManager.GetLogger(Assembly.GetExecutingAssembly().FullName);

            //Windowを閉じるのを止める
            canClose = false;

            //自分をアプリケーションに教える
            currentApp.mainBar = this;

            _downloader = new Downloader();

            this.Activate();

            //最新モジュールリストZIPの場合はHKCU\Software\Obtato\WebInstallerを見る
            if (currentApp.bParamSingle)
            {
                Log.Info("モジュールリストのダウンロート元取得");
                string ModuleListURL = null;
                // キーを開く
                RegistryKey rKey = null;
                try
                {
                    rKey = Registry.CurrentUser.OpenSubKey(@"Software\Obtato\WebInstaller");
                    if (rKey == null)
                    {
                        //無い場合はデフォルト値を使う
                        Log.Info("モジュールリストのダウンロート元 - キーなし");
                        ModuleListURL = LatestModuleListUrlHonban;
                    }
                    else
                    {
                        // A non-string value makes this cast throw InvalidCastException, which the
                        // catch turns into the default URL; the finally block closes the key on
                        // every path.
                        ModuleListURL = (string)rKey.GetValue("LatestModuleListUrl");
                        if (ModuleListURL == null)
                        {
                            Log.Info("モジュールリストのダウンロート元 - 値なし");
                            ModuleListURL = LatestModuleListUrlHonban;
                        }
                    }
                }
                catch (Exception ex)
                {
                    //エラーならデフォルト値を使う
                    Log.Error(@"Software\Obtato\WebInstaller読み取り失敗", ex);
                    ModuleListURL = LatestModuleListUrlHonban;
                }
                finally
                {
                    if (rKey != null)
                    {
                        rKey.Close();
                        rKey = null;
                    }
                }
                // A false return from ExecuteDownload ends the window through DownloadError with
                // exit code -1.
                if (!_downloader.ExecuteDownload(ModuleListURL))
                    DownloadError();
            }
            else
            {
                //モジュール入手
                if (!_downloader.ExecuteDownload(currentApp.moduleURL))
                {
                    DownloadError();
                }
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            //キャンセルボタンの場合
            textBlock1.Text = "キャンセルします";
            _downloader.DownloadCancel();   //　ダウンロードキャンセル

            //終了コード設定
            System.Environment.ExitCode = -1;

            progressBar1.Value = 0;
            button1.IsEnabled = false;

            // canClose must be true before Close, or Bar_Closing would cancel the close.
            canClose = true;

            _downloader.Dispose();

            this.Close();
        }

        /// <summary>
        /// ダウンロードの進捗
        /// </summary>
        /// <param name="progress"></param>
        public void UpdateDispProgressBar(int progress)
        {
            // This sets a WPF control, so callers on another thread must marshal onto the UI
            // thread.
            progressBar1.Value = progress;
        }

        /// <summary>
        /// ダウンロード中止共通
        /// </summary>
        public void DownloadCancel()
        {
            // Same ending as the cancel button, but without calling DownloadCancel on the
            // downloader.
            textBlock1.Text = "キャンセルします";
            progressBar1.Value = 0;
            button1.IsEnabled = false;

            //終了コード設定
            System.Environment.ExitCode = -1;

            canClose = true;

            _downloader.Dispose();
            this.Close();
        }

        /// <summary>
        /// ダウンロード失敗
        /// </summary>
        public void DownloadError()
        {
            //終了コード設定
            System.Environment.ExitCode = -1;
            // Exit code -1 reaches the process through App.OnExit.
            canClose = true;
            _downloader.Dispose();
            this.Close();
        }

        /// <summary>
        /// ダウンロード成功
        /// </summary>
        public void DownloadComplete()
        {
            textBlock1.Text = "ダウンロードが完了しました";
            button1.IsEnabled = false;

            //終了コード設定
            System.Environment.ExitCode = 0;
            // The only path here that sets exit code 0.
            canClose = true;
            _downloader.Dispose();
            this.Close();
        }

        //閉じる前
        private void Bar_Closing(object sender, CancelEventArgs e)
        {
            //指定の時以外は閉じるの取消し
            if (canClose == false)
            {
                // Closing is refused from load until an ending handler runs, including from the
                // title bar or Alt+F4.
                e.Cancel = true;
            }
        }
    }
}
