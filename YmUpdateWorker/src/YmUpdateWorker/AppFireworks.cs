/*
 * Drives one background-download run for the file path given as the single command-line argument.
 * The constructor logs the start, validates the argument, initializes ClientInfo and builds the
 * ProductInfo. Fire then turns on network-setting timeouts for WCFClientFactory, stops when
 * offline, and calls Run. Run takes a product mutex and chains its steps in order — TLS check,
 * license check, self-update check, module-list retrieval and the asynchronous download — all
 * sharing one FireworkContext. A step that decides to stop throws AbortException, and connection
 * or server-response errors are rewrapped as AbortException so App shuts down without a fatal log;
 * Dispose releases the mutex.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Properties;
using Obtato.YmUpdateWorker;
using Obtato.YmUtil;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Update;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdateWorker
{
    // class名：AppFireworks
    class AppFireworks : IDisposable
    {
        static readonly Logger log = new Logger();

        /// <summary>
        /// Created in Run and kept in a field so that Dispose, called from App at exit, can release
        /// it. It stays null when Fire never reaches Run, for example when offline.
        /// </summary>
        ProductMutex mutex;

        public AppFireworks(string[] args)
        {
            // Path of the executing assembly's first module, passed to the version log.
            string path = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            log.InfoVersionLog(path);

            log.Info(new MaintenanceCode(20000), "バックグラウンドダウンロードを起動しました。");

            try
            {
                // Any validation failure, including a null or wrongly sized argument array, is
                // logged as fatal here and rethrown as AbortException so App does not log it
                // again.
                ValidateArgs(args);
            }
            catch (Exception ex)
            {
                log.Fatal(new MaintenanceCode(30002), "引数が不正です。");
                throw new AbortException(ex);
            }

            // ClientInfo is initialized before ProductInfo is built and before IsOnline reads its
            // network settings.
            ClientInfo.Instance.Initialize();

            // ValidateArgs has already ensured that args[0] exists and names an existing file.
            this.Product = new ProductInfo(args[0]);
        }

        /// <summary>
        /// 製品情報を取得します。
        /// </summary>
        public ProductInfo Product { get; private set; }

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        public void Dispose()
        {
            if (this.mutex != null)
            {
                // Unlocks only if Lock succeeded. When Lock failed in Run, the mutex is disposed
                // without unlocking.
                if (this.mutex.IsLocked)
                {
                    this.mutex.Unlock();
                }

                this.mutex.Dispose();
            }
        }

        /// <summary>
        /// サービスを起動します。
        /// </summary>
        public void Fire()
        {
            // Runs before the online check and Run, so the timeout setting is in place for every
            // service call that follows.
            Initialize();

            // オフラインのときは処理を中断する。
            if (IsOnline() == false) { throw new AbortException(); }

            // サービス処理
            Run();
        }

        /// <summary>
        /// 引数を検証します。検証に失敗した場合は例外を送出します。
        /// </summary>
        /// <param name="args"></param>
        static void ValidateArgs(string[] args)
        {
            // A null array, any count other than one, or a missing file each throws
            // ArgumentException. For example, two arguments fail the count check even if the first
            // names a real file.
            if (args == null) { throw new ArgumentException("パラメータが無効です。"); }

            if (args.Length != 1)
            {
                throw new ArgumentException("パラメータ数が誤っています。");
            }

            if (!File.Exists(args[0]))
            {
                throw new ArgumentException("ファイルを参照できませんでした。");
            }
        }

        static void Initialize()
        {
            // ネットワーク接続時には、プロキシとデフォルトのタイムアウト値を読み込みます。
            WCFClientFactory.IsUseNetworkSettingTimeout = true;
        }

        /// <summary>
        /// オフラインかどうか判定します。
        /// </summary>
        /// <returns></returns>
        static bool IsOnline()
        {
            // Both the client's stored online setting and the operating system's network
            // availability must be true; if either is false, the client counts as offline.
            if (ClientInfo.Instance.NetworkSettings.IsOnline == false ||
                NetworkInterface.GetIsNetworkAvailable() == false)
            {
                log.Info(new MaintenanceCode(20100), "オフライン状態のため通信を行いません。");

                return false;
            }

            return true;
        }

        /// <summary>
        /// ライセンスチェックを実行します。
        /// </summary>
        /// <param name="context"></param>
        static void FireLicenseCheckFireworks(FireworkContext context)
        {
            // The fireworks object reports its outcome through the context, so the context flags
            // are checked after it returns.
            new LicenseCheckFireworks().Fire(context);

            if (context.IsAborted) { throw new AbortException(); }

            if (context.CheckResult != null)
            {
                // An aborting result stops before the license-check timestamp is saved. Otherwise
                // the timestamp is saved whether or not a message follows.
                if (context.CheckResult.IsAbort) { throw new AbortException(); }

                context.SaveCheckLicenseTimestamp();

                if (context.CheckResult.HasMessage)
                {
                    MessageBoxImage image = MessageBoxImage.None;
                    // Maps the message level to a message box icon; any other level keeps
                    // MessageBoxImage.None.
                    switch (context.CheckResult.Level)
                    {
                        case MessageBoxLevel.Information:
                            image = MessageBoxImage.Asterisk;
                            break;

                        case MessageBoxLevel.Warning:
                            image = MessageBoxImage.Exclamation;
                            break;

                        case MessageBoxLevel.Error:
                            image = MessageBoxImage.Hand;
                            break;
                    }
                    // MessageBox.Show blocks until the user closes it, so the run waits here
                    // before the update steps continue.
                    MessageBox.Show(context.CheckResult.Message, Resources.ActivateCaption, MessageBoxButton.OK, image);
                }
            }
        }

        /// <summary>
        /// 自己アップデートを実行します。
        /// </summary>
        /// <param name="context"></param>
        static void FireSelfUpdateFireworks(FireworkContext context)
        {
            // 認証済みの場合は、自己アップデートを行わない。
            if (context.Product.GetActivateStatus() == IxroTo.BizLogic.Activation.ActivateStatus.FinishActivation)
            {
                // An already-activated product ends the whole run here, before the self-update,
                // module-list and download steps.
                throw new AbortException();
            }

            new SelfUpdateFireworks().Fire(context);

            if (context.IsAborted) { throw new AbortException(); }

            // When a self-update result is present, the update-list timestamp is saved with true
            // and the run stops before the module list is fetched.
            if (context.HasSelfUpdateResult())
            {
                context.SaveGetUpdateListTimestamp(true);
                log.Info(new MaintenanceCode(20108), "自己アップデートが必要です。");

                throw new AbortException();
            }
        }

        /// <summary>
        /// モジュールリストを取得します。
        /// </summary>
        /// <param name="context"></param>
        static void FireUpdateListFireworks(FireworkContext context)
        {
            new UpdateListFireworks().Fire(context);

            if (context.IsAborted) { throw new AbortException(); }

            // Built from the fetched update list to decide two things: whether any modules are to
            // be uninstalled, and whether any can be downloaded in the background.
            ProductModuleCollection c = new ProductModuleCollection(context.Product, context.UserSegment);
            c.AddUpdateModules(context.UpdateList.Modules);
            ProductModuleCollection uninstallCollection = c.ToUninstallModules();

            // アンインストールの対象があるかどうかを保存する。
            context.SaveGetUpdateListTimestamp(uninstallCollection.UpdateModules.Count > 0);

            // アップデート対象がない場合は処理を中断する。
            if (c.ToBackgroundDownloadableModules().UpdateModules.Count == 0)
            {
                log.Info(new MaintenanceCode(20109), "ダウンロード対象モジュールはありません。");

                throw new AbortException();
            }

            // The agreement-term check comes after the list timestamp is saved, so a run stopped
            // by an invalid term has still recorded the fetch.
            if (context.Product.GetAgreementTermInfo().Status == IxroTo.BizLogic.Activation.AgreementTermStatus.Invalid)
            {
                log.Error(new MaintenanceCode(20111), "ライセンス契約期間外です。");

                throw new AbortException();
            }
        }

        /// <summary>
        /// バックグラウンドダウンロードを実行します。
        /// </summary>
        /// <param name="context"></param>
        static void FireBackgroundDownload(FireworkContext context)
        {
            // 登録番号のチェックを行う
            FireworkContextExtendedService.CheckObtatoRegNo(context);

            BackgroundDownloader downloader = new BackgroundDownloader();
            // Completion ends the process: the downloader is disposed, which releases its download
            // mutex, and then the application shuts down.
            downloader.Completed += (sender, e) =>
            {
                downloader.Dispose();
                Application.Current.Shutdown();
            };

            // Rebuilt from the same product, user segment and update list as in
            // FireUpdateListFireworks rather than passed along.
            ProductModuleCollection c = new ProductModuleCollection(context.Product, context.UserSegment);
            c.AddUpdateModules(context.UpdateList.Modules);

            // Returns as soon as the download has started. Run and Fire then return normally, and
            // the app stays alive until Completed fires.
            downloader.AsyncExecute(context, c.ToBackgroundDownloadableModules());
        }

        /// <summary>
        ///　ＴＬＳ１．２が有効ならtrue返す
        /// </summary>
        /// <returns>TLS1.2が有効ならtrue</returns>
        static bool TryTLS12()
        {
            // Asks the utility to enable TLS 1.2, then tests the flag in the resulting protocol
            // mask. For example, a mask of Tls | Tls11 ANDed with Tls12 gives 0, so the method
            // returns false.
            SecurityProtocolUtil.SetTLS12();

            return (ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) == SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// TLSチェック
        /// </summary>
        static void FireTlsProtocolCheck()
        {
            //TLS1.2が有効でなければ
            if (!TryTLS12())
            {
                //ファイルが無ければメッセージ
                if (!File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Resources.TLS_MSG_CONTROL_FILE_PATH)))
                {
                    // The notice runs on a new thread so the blocking message box does not hold up
                    // the update steps that follow in Run.
                    new Thread(() =>
                    {
                        MessageBox.Show(Resources.M101, Resources.ActivateCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);

                        try
                        {
                            //サポートページへのリンクを開く
                            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = Resources.TLS_SETTING_SUPPORT_URL, UseShellExecute = true });
                        }
                        catch (Exception ex)
                        {
                            // A failure to open the support page is logged and does not stop the
                            // run.
                            log.Fatal(new MaintenanceCode(30000), "システムエラーが発生しました。", ex);
                        }
                    }).Start();
                }
            }
        }

        /// <summary>
        /// サービスを起動します。
        /// </summary>
        void Run()
        {
            // Kept in a field so Dispose can unlock it at application exit, after the asynchronous
            // download has finished.
            this.mutex = new ProductMutex("YmUpdateWorker", this.Product);

            if (this.mutex.Lock())
            {
                try
                {
                    //TLSの有効状態の確認
                    FireTlsProtocolCheck();

                    // One context per run carries results from each step to the next, such as the
                    // update list that the download step reads.
                    FireworkContext context = new FireworkContext(FireworkMode.Normal, ClientInfo.Instance, this.Product);

                    // ライセンスチェック
                    FireLicenseCheckFireworks(context);

                    // アップデーターの存在をチェックする設定でない場合は、
                    // 以降の処理を行わない。
                    if (context.Settings.IsCheckUpdaterExists == false)
                    {
                        // When this setting is off, the run stops after the license check, before
                        // any self-update or download work.
                        throw new AbortException();
                    }

                    // 自己アップデート可能かどうか
                    FireSelfUpdateFireworks(context);

                    // モジュールリスト取得 / ユーザーセグメント取得
                    FireUpdateListFireworks(context);

                    // バックグラウンドダウンロード
                    FireBackgroundDownload(context);
                }
                catch (Obtato.NorviTor.SVResInvalidInstNumException ex)
                {
                    // Of the errors caught here, only this one is shown to the user, and it is
                    // still rethrown as AbortException.
                    System.Windows.MessageBox.Show(Obtato.NorviTor.Properties.Resources.MSG_INVALID_REGISTRATION_NUMBER, "ミドリオンラインアップデート", MessageBoxButton.OK, MessageBoxImage.Error);
                    throw new AbortException(ex);
                }
                catch (NorviTor.Services.ServiceConnectionFailedException ex)
                {
                    // Connection failures and server-response errors become AbortException, so App
                    // shuts down without writing a fatal log entry.
                    throw new AbortException(ex);
                }
                catch (NorviTor.SVResponseExceptionBase ex)
                {
                    throw new AbortException(ex);
                }
            }
            else
            {
                log.Error(new MaintenanceCode(30003), "多重起動しています。");

                // Another holder already has the product mutex, so this run stops without touching
                // the network.
                throw new AbortException();
            }
        }
    }
}
