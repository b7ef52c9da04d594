/*
 * Runs the background download as a WPF application. At startup it builds an AppFireworks from the
 * command-line arguments and fires it; at exit it disposes that object and logs the end. An
 * AbortException anywhere in that chain shuts the app down without a fatal log, while any other
 * exception is logged as fatal first. BackgroundDownloader probes one named global mutex, holds a
 * second, opens a cancellation endpoint and starts an asynchronous multi-module download. It calls
 * NotifyDownloaded.ExecuteService after each module and raises Completed at the end, which
 * AppFireworks uses to dispose it and shut the application down.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Log;
using Obtato.IxroTo;
using Obtato.YmUtil;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdateWorker
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        static readonly Logger log = new Logger();

        /// <summary>
        /// Assigned only when the AppFireworks constructor returns. It stays null if the
        /// constructor throws, which is why Application_Exit checks it.
        /// </summary>
        AppFireworks works;

        /// <summary>
        /// アプリケーション起動のイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // The constructor validates the arguments and may throw AbortException itself,
                // before Fire is ever reached.
                this.works = new AppFireworks(e.Args);
                // When no step aborts, Fire returns once the download has started. The application
                // then keeps running until the Completed handler in AppFireworks calls Shutdown.
                this.works.Fire();
            }
            catch (AbortException)
            {
                // AbortException marks a deliberate stop, so nothing further is logged here.
                this.Shutdown();
            }
            catch (Exception ex)
            {
                log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", ex);
                this.Shutdown();
            }
        }

        /// <summary>
        /// ハンドルされていない例外が発生したときのイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Logging is wrapped so that a failure while logging cannot prevent the shutdown
            // below.
            try
            {
                log.Fatal(new MaintenanceCode(20200, 4), "エラーが発生しました。", e.Exception);
            }
            catch
            {
            }

            this.Shutdown();
        }

        /// <summary>
        /// アプリケーションが終了するときのイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Application_Exit(object sender, ExitEventArgs e)
        {
            // Exceptions from disposal or logging are swallowed so that they do not interrupt the
            // exit.
            try
            {
                if (this.works != null)
                {
                    // Releases the product mutex taken in AppFireworks.Run, if it is still locked.
                    this.works.Dispose();
                }

                log.Info(new MaintenanceCode(20001), "バックグラウンドダウンロードを終了しました。");
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// バックグラウンドダウンロード処理を行います。
    /// </summary>
    sealed class BackgroundDownloader : IDisposable
    {
        static readonly Logger log = new Logger();

        /// <summary>
        /// Locked in Initialize and held until Dispose, so another Initialize using the same name
        /// fails its Lock while this instance runs.
        /// </summary>
        NamedGlobalMutex downloadMutex;

        /// <summary>
        /// Created in AsyncExecute and disposed in Downloader_Completed, so the cancellation
        /// endpoint is open only while a download is running.
        /// </summary>
        CancelService cancelService;

        /// <summary>
        /// バックグラウンド処理を完了するときに発生します。
        /// </summary>
        public event EventHandler<NorviTor.Downloader.MultiDownloader.Status> Completed;

        /// <summary>
        /// インスタンスを破棄します。
        /// </summary>
        public void Dispose()
        {
            // Releases only the download mutex. The cancel service is disposed separately when the
            // download completes.
            this.Dispose(true);
        }

        /// <summary>
        /// 非同期処理を開始します。
        /// </summary>
        /// <param name="context"></param>
        public void AsyncExecute(
            NorviTor.UpdateFireworks.FireworkContext context,
            ProductModuleCollection collection)
        {
            // Initialize runs first, so a failed mutex check throws before any service is opened
            // or any download is started.
            this.Initialize(context.Product);

            NorviTor.Downloader.MultiDownloader downloader = new NorviTor.Downloader.MultiDownloader(collection.UpdateModules.ToArray());

            // Subscribed before DownloadAsync is called, so the completion event cannot be raised
            // before a handler is attached.
            downloader.Completed += new EventHandler<NorviTor.Downloader.MultiDownloader.Status>(this.Downloader_Completed);

            // The account number is read once here and reused by every per-module notification.
            int accountNo = context.GetAccountNo();

            this.cancelService = new CancelService();
            // A cancel request received through the service asks the downloader to cancel
            // asynchronously.
            this.cancelService.CancelRequested += (sender, e) =>
            {
                downloader.CancelAsync();
            };
            // The endpoint is opened before downloading starts, so a cancel request can arrive at
            // any time during the download.
            this.cancelService.Start();
            log.Debug(new MaintenanceCode(0), "キャンセル用サービスを開始しました。");

            downloader.ModuleDownloaded += (sender, e) =>
            {
                // The URL list is fetched again for each downloaded module rather than once up
                // front.
                NorviTor.Services.Update.UrlList urls = context.GetUrlList();
                NorviTor.Services.Update.NotifyDownloaded.ExecuteService(IxroTo.Protect.ProtectCode.Key, urls, context.Client, accountNo, e.Module.module_id);
            };

            downloader.DownloadAsync();
        }

        /// <summary>
        /// アップデート画面がチェックを実行していないことを確認します。
        /// </summary>
        static void CheckUpdateWorkingMutex()
        {
            // The mutex is locked only as a probe. If the lock fails, the run aborts; otherwise
            // the mutex is released right away and disposed by the using block.
            using (NamedGlobalMutex testMutex = new NamedGlobalMutex("YmUpdateWorking"))
            {
                if (testMutex.Lock() == false)
                {
                    log.Error(new MaintenanceCode(40506), "他のダウンロードが動いています。");

                    // Propagates out of AsyncExecute and through Run, which does not catch it, up
                    // to App, which shuts down without a fatal log.
                    throw new AbortException();
                }

                testMutex.Unlock();
            }
        }

        /// <summary>
        /// マネージリソースを破棄します。
        /// </summary>
        /// <param name="disposing"></param>
        void Dispose(bool disposing)
        {
            // The null check and reset make a second Dispose call do nothing.
            if (this.downloadMutex != null)
            {
                this.downloadMutex.Dispose();
                this.downloadMutex = null;
            }
        }

        /// <summary>
        /// 非同期処理を初期化します。
        /// </summary>
        /// <param name="product"></param>
        void Initialize(ProductInfo product)
        {
            CheckUpdateWorkingMutex();

            // Unlike the probe above, this mutex stays locked for the lifetime of the download and
            // is released by Dispose.
            this.downloadMutex = new NamedGlobalMutex("YmDownloadWorking");
            if (this.downloadMutex.Lock() == false)
            {
                // This is not an AbortException, so it reaches App's general handler and is logged
                // as fatal before shutdown.
                throw new InvalidOperationException("他のプロセスでダウンロードを実行中です。");
            }
        }

        /// <summary>
        /// 非同期処理が完了したイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Downloader_Completed(object sender, NorviTor.Downloader.MultiDownloader.Status e)
        {
            if (e.Cancelled)
            {
                log.Info(new MaintenanceCode(20110), "ダウンロードが要求により中断されました。");
            }
            else if (e.Error != null)
            {
                // Connection failures and server-response errors are not logged here; only other
                // errors are logged as fatal.
                if (!(e.Error is ServiceConnectionFailedException) &&
                    !(e.Error is NorviTor.SVResponseExceptionBase))
                {
                    log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", e.Error);
                }
            }

            // Closes the cancellation endpoint before Completed is raised, because the handler of
            // that event shuts the application down.
            cancelService.Dispose();
            OnCompleted(e);
        }

        /// <summary>
        /// <see cref="Completed"/> イベントを発生させます。
        /// </summary>
        /// <param name="e"></param>
        void OnCompleted(NorviTor.Downloader.MultiDownloader.Status e)
        {
            // Reached for every outcome — cancelled, failed or successful — because
            // Downloader_Completed calls it unconditionally.
            if (this.Completed != null) { this.Completed(this, e); }
        }
    }
}
