/*
 * Startup entry point of the shell process. It allows one instance per logon session through a
 * named mutex. It opens a named-pipe WCF host for ShellService at an address built from the second
 * command-line argument. It then defers building the DI container to the dispatcher, where the
 * business service endpoint is resolved and the shell view is attached to the already-open
 * service. A second host exposes MyNumberService at the base address. Exit aborts both hosts and
 * releases the container and mutex, and every unhandled dispatcher exception ends the process with
 * exit code -1 or -2.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.ServiceModel;
using log4net;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.ServiceProxy;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Main.Service
{
    public partial class App : Application
    {
        private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// Exit code for a duplicate start, a startup failure, and ignored or fatal errors while no
        /// main window is visible.
        /// </summary>
        private const int Errcode = -1;
        /// <summary>
        /// Used instead of Errcode when a fatal error occurs while the main window is visible.
        /// </summary>
        private const int FatalErr_Visible = -2;

        /// <summary>
        /// Set true by every unhandled dispatcher exception, including the ones logged as ignored.
        /// </summary>
        public bool IsFatalErr { get; private set; }

        private static string AppID
        {
            // The suffix is fixed, so every instance computes the same name and the mutex can
            // detect a second start.
            get { return typeof(App).ToString() + "_D010156E-50AF-436E-B8AE-CF45740902D6"; }
        }

        private ServiceHost _serviceHost;
        private Mutex _appMutex;
        private IUnityContainer _container;

        private ServiceHost _myNumberServiceHost;

        private void Application_Startup(object sender, StartupEventArgs args)
        {
            this.IsFatalErr = false;
            // Saved so the finally block can put the original priority back after the Idle period.
            var pc = Process.GetCurrentProcess().PriorityClass;

            try
            {
                log.Debug("enter");

                foreach (string str in args.Args)
                {
                    log.DebugFormat("commandArgs[{0}]", str);
                }

                // プロセスの優先度を下げる
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Idle;

                log.DebugFormat("MutexID:{0}", AppID);
                // Local\ scopes the name to the current logon session; the first process creates
                // and owns the mutex, and later ones see isNewMutex false.
                this._appMutex = new Mutex(true, @"Local\" + AppID, out var isNewMutex);

                if (isNewMutex == false)
                {
                    log.Error("二重起動を検出したため終了します。");
                    // Shutdown does not stop this method, so the return skips host setup; finally
                    // still restores the priority.
                    Shutdown(Errcode);
                    return;
                }

                // Requires at least two arguments. Args[1] becomes a path segment of the
                // ShellService address and is also passed to SetupBizServiceEndpoint as its
                // version. For Args[1] = "v1" the endpoint listens at
                // ProcessCommunicateBaseURI/v1/ShellService.
                var uri = new Uri(ServiceEndpoint.ProcessCommunicateBaseURI + "/" + args.Args[1]);
               var service = new ShellService();
               this._serviceHost = new ServiceHost(service, uri); // ServiceHost で待ち受けるためのURI
               // These handlers only log lifecycle transitions with the service description name.
               this._serviceHost.Opening   += (s, a) => { log.InfoFormat("{0} Opening", this._serviceHost.Description.Name); };
               this._serviceHost.Opened    += (s, a) => { log.InfoFormat("{0} Opened", this._serviceHost.Description.Name); };
               this._serviceHost.Closing   += (s, a) => { log.InfoFormat("{0} Closing", this._serviceHost.Description.Name); };
               this._serviceHost.Closed    += (s, a) => { log.InfoFormat("{0} Closed", this._serviceHost.Description.Name); };
               this._serviceHost.Faulted   += (s, a) => { log.InfoFormat("{0} Faulted", this._serviceHost.Description.Name); };
               this._serviceHost.UnknownMessageReceived += (s, a) => { log.InfoFormat("{0} UnknownMessageReceived", this._serviceHost.Description.Name); };

               this._serviceHost.AddServiceEndpoint(
                   typeof(IShellService).ToString(),   // サービスの型名
                     BindingHelper.GetNetNamedPipeBinding(),  // 接続方法
                     "ShellService"                       // ServiceHost で待ち受けるためのURIの後に付ける文字列
               );
               // The host is opened before the deferred block below runs, so ShellService can be
               // reached before its ShellView has been assigned.
               this._serviceHost.Open();

               // DIコンテナを構築
               this.Dispatcher.BeginInvoke(new Action(() =>
               {
                  // Deferred at DataBind priority so it runs after Startup returns; any failure
                  // there, including an unreachable business service, shuts down with Errcode.
                  try
                  {
                     //BIZサービスのアドレスを取得。取得できないときは例外。
                     SetupBizServiceEndpoint(args.Args[1]);

                     var bootstrapper = new Bootstrapper();
                     bootstrapper.Run();
                     this._container = bootstrapper.Container;
                     // The shell view is handed to the already-hosted service only after the
                     // bootstrapper has run.
                     service.ShellView = bootstrapper.GetShellView();
                  }
                  catch (Exception e)
                  {
                     // A FaultException at the root is logged as a warning and everything else as
                     // an error; both paths shut down the same way.
                     var fe = e.GetBaseException() as FaultException;
                     if (fe != null)
                     {
                        log.Warn(fe.Message);
                     }
                     else
                     {
                        log.Error(e);
                     }

                     this.Shutdown(Errcode);
                  }
               }), DispatcherPriority.DataBind);


               // サービスの開始
               this._myNumberServiceHost = new ServiceHost(
                  new MyNumberService(),    // WCFで公開するクラス
                  new Uri(ServiceEndpoint.ProcessCommunicateBaseURI)  // ServiceHost で待ち受けるためのURI
                );

               // Unlike ShellService, this address does not include Args[1]: it is the base URI
               // plus "/MyNumberService".
               this._myNumberServiceHost.AddServiceEndpoint(
                     typeof(IMyNumberService).ToString(), // サービスの型名
                     BindingHelper.GetNetNamedPipeBinding(),  // 接続方法
                     "MyNumberService"                       // ServiceHost で待ち受けるためのURIの後に付ける文字列
               );

               this._myNumberServiceHost.Open();
             }
            finally
            {
                // Runs on every path, including the duplicate-instance return and any exception
                // thrown while opening hosts.
                Process.GetCurrentProcess().PriorityClass = pc;
                log.Debug("exit");
            }
        }

      private void SetupBizServiceEndpoint(string version)
      {
         // The business URI service is called at BizServiceURIServiceURI + "/" + version, and its
         // GetAditonalArgs result initializes ServiceEndpoint.
         var svc = new ServiceProxy.ServiceProxy<IBizServiceURIService>(ServiceEndpoint.BizServiceURIServiceURI + "/" + version);
         try
         {
            ServiceEndpoint.Initialize(svc.Channel.GetAditonalArgs());
            svc.Close();
         }
         catch
         {
            // On any failure the proxy is aborted rather than closed, and the exception is
            // rethrown to the deferred startup block.
            svc.Abort();
            throw;
         }
      }

      private void Application_Exit(object sender, ExitEventArgs e)
        {
            log.Debug("called");

            // Abort tears the hosts down immediately without waiting for pending calls; nulling
            // the fields makes a second call skip them.
            if (this._serviceHost != null)
            {
                // ShellSrvice終了時に WCF も終了
                this._serviceHost.Abort();
                this._serviceHost = null;
            }

            if (this._myNumberServiceHost != null)
            {
                // ShellSrvice終了時に WCF も終了
                this._myNumberServiceHost.Abort();
                this._myNumberServiceHost = null;
            }

            if (this._container != null)
            {
                // DIコンテナを解放
                this._container.Dispose();
                this._container = null;
            }

            // Once the last handle is closed the name is freed, so a later start gets isNewMutex
            // true.
            if (this._appMutex != null)
            {
                // Mutex を閉じる
                this._appMutex.Close();
                this._appMutex = null;
            }
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            IsFatalErr = true;

            // Exceptions the validator accepts are marked handled but still end the process with
            // Errcode.
            if (ServiceExceptionValidator.IsSafeException(e.Exception))
            {
                log.WarnFormat("ignored {0}", e.Exception.GetTargetMessage());
                e.Handled = true;
                Shutdown(Errcode);
                return;
            }

            var argoutOfRangeException = e.Exception.GetException<ArgumentOutOfRangeException>();
            // Handled the same way when GetException yields an ArgumentOutOfRangeException whose
            // message contains ServiceResources.非個人データ.
            if (argoutOfRangeException != null && argoutOfRangeException.Message.Contains(ServiceResources.非個人データ))
                {
                    log.WarnFormat("ignored {0}", argoutOfRangeException.Message);
                    e.Handled = true;
                    this.Shutdown(Errcode);
                    return;
                }

            try
            {
                log.Fatal(e.Exception);
                e.Handled = true;
            }
            finally
            {
                // A fatal error while the main window is shown exits with -2; before the window
                // appears, or while it is hidden, the code is -1. Shutdown sits in finally so it
                // runs even if logging throws.
                int result = Errcode;
                if (this.MainWindow != null && this.MainWindow.IsVisible)
                {
                    result = FatalErr_Visible;
                }

                this.Shutdown(result);
            }
        }
    }
}
