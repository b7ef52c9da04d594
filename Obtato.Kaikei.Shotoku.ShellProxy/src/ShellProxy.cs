/*
 * Client-side proxy for a shell process reached over a named-pipe duplex WCF channel. Show,
 * ForceClose and SetShellEnabled queue named tasks on AsyncInvoker and reach the shell through
 * CallService, which checks Initializer state and channel state before each call and turns channel
 * failures into CallServiceAbortedException. OpenService opens the duplex client, or replaces a
 * closed or faulted one via CreateProxy, and CloseService shuts it down on disposal. Callbacks
 * from the shell arrive on ShellServiceCallback and are relayed to this class's events, or bring
 * the shell window forward. Data-locker End and BaseInfoChanged events trigger ReloadIfAvailable,
 * which either reloads the shell's data or asks Initializer to shut the shell down.
 */
using System;
using System.Threading;
using System.ServiceModel;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.ProcessActivator;
using logs = Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    /// <summary>
    /// MEF shares one instance per container, so every importer uses the same proxy, the same
    /// channel and the same event subscribers.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class ShellProxy : IDisposable
    {
        private static readonly log4net.ILog log =  logs::Logger.GetLogger();
        /// <summary>
        /// Static, so OpenService and CloseService are serialized across every ShellProxy instance,
        /// not just this one; it guards the state check together with the open, replace or close
        /// that follows it.
        /// </summary>
        private static object _lockObj = new object();

        /// <summary>
        /// Filled in by MEF after construction, so the constructor must not use it, and CreateProxy
        /// does not. Its State and IsProcessExist decide whether any call to the shell is
        /// attempted.
        /// </summary>
        [Import]
        private Initializer _initializer;
        /// <summary>
        /// The current duplex client. OpenService may swap it for a new one when the old one is
        /// Closing, Closed or Faulted, so readers copy it into a local before checking its state
        /// and calling it.
        /// </summary>
        private ShellService _shellService;
        /// <summary>
        /// Set once by Dispose(bool) and checked by ThrowIfDisposed.
        /// </summary>
        private bool _disposed;

        #region サービスコールバック

        /// <summary>
        /// PreShellからシェルへのコールバック
        /// </summary>
        private class ShellService
            :DuplexClientBase<IShellService>, IShellService
            
        {
            /// <summary>バインディング定義</summary>
            static readonly System.ServiceModel.Channels.Binding Binding = Contract.ServiceContract.BindingHelper.GetNetNamedPipeBinding();
            /// <summary>
            /// Built once per AppDomain from the base URI, the major version and a fixed suffix, so
            /// every client in the process uses the same endpoint. With base B and version 3, the
            /// address is B/3/ShellService.
            /// </summary>
            static readonly EndpointAddress EndpointAddress = new EndpointAddress(
                System.String.Concat(
                    ServiceEndpoint.ProcessCommunicateBaseURI, 
                    "/",
                    KaikeiMajorVersionMgr.Version.ToString(), 
                    "/ShellService"));

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="callback">バインディングコールバックインスタンス</param>
            internal ShellService(ShellServiceCallback callback)
                : this(new InstanceContext(callback))
            {}

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="callbackInstance">バインディングコールバックインスタンス</param>
            internal ShellService(InstanceContext callbackInstance)
                : base(callbackInstance,
                        Binding,
                        EndpointAddress)
            {}

            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal ShellService()
                : base(new InstanceContext(new ShellServiceCallback()),
                        Binding,
                        EndpointAddress)
            {}

            /// <summary>クライアントの取得</summary>
            public ICommunicationObject Client
            {
                // Exposes the same object as ICommunicationObject, so OpenService can call Open
                // through that interface.
                get { return this; }
            }
            #region IShellService メンバ
            /// <summary>親ウィンドウハンドルの設定</summary>
            /// <param name="hwndParent"></param>
            public void SetParent(IntPtr hwndParent)
            {
                // Each IShellService member forwards straight to the channel. Pipe and timeout
                // exceptions surface here and are mapped by ShellProxy.CallService.
                Channel.SetParent(hwndParent);
            }

            /// <summary>ブートモジュールの表示</summary>
            public void ShowOrActivate(BOOT_MODULE bootModule)
            {
                Channel.ShowOrActivate(bootModule);
            }

            /// <summary>シェルのクローズ可否</summary>
            /// <param name="supressQuery"></param>
            /// <returns></returns>
            public bool CanClose(bool supressQuery)
            {
                return Channel.CanClose(supressQuery);
            }

            /// <summary>シェルのクローズ</summary>
            public void ForceClose()
            {
                Channel.ForceClose();
            }

            /// <summary>
            /// シェルの状態取得
            /// </summary>
            public ShellState GetState()
            {
                return Channel.GetState();
            }

            /// <summary>
            /// データのリロード
            /// </summary>
            public void Reload()
            {
                Channel.Reload();
            }

            /// <summary>
            /// リロード中フラグを取得する
            /// </summary>
            /// <returns></returns>
            public bool IsReloading()
            {
                return Channel.IsReloading();
            }

            /// <summary>プリロード処理の完了判定</summary>
            /// <returns></returns>
            public bool IsPreLoadCompleted()
            {
                return Channel.IsPreLoadCompleted();
            }

            /// <summary>シェルの有効設定</summary>
            /// <param name="isEnabled">True:有効 / False:無効</param>
            public void SetShellEnabled(bool isEnabled)
            {
                Channel.SetShellEnabled(isEnabled);
            }
            #endregion
        }

        /// <summary>
        /// Carries the window handle the shell reports in OnShow; OnShellOpened uses it to bring
        /// that window to the foreground.
        /// </summary>
        private class ShellOpenedEventArgs
            : EventArgs
        {
            public IntPtr Hwnd;
        }

        /// <summary>
        /// Receives the calls the shell makes back over the duplex channel and raises plain events.
        /// CreateProxy subscribes ShellProxy handlers before the client is built, so the handlers
        /// are in place before the channel can deliver anything.
        /// </summary>
        private class ShellServiceCallback : IShellServiceCallback
        {
            #region IShellServiceCallback メンバ

            public event EventHandler Closed;
            public event EventHandler<ShellOpenedEventArgs> Opened;
            public event EventHandler NotifyGenkaShokyakuListScreen;
            

            public void OnClosed()
            {
                if (this.Closed != null)
                {
                    this.Closed(this, EventArgs.Empty);
                }
            }

            public void OnShow(IntPtr hwnd)
            {
                if (this.Closed != null)
                {
                    this.Opened(this, new ShellOpenedEventArgs() { Hwnd = hwnd });
                }
            }

            /// <summary>
            /// Raises its event with null args, and ShellProxy passes that null on unchanged to its
            /// own subscribers.
            /// </summary>
            public void OnNotifyGenkaShokyakuListScreen()
            {
                if (this.NotifyGenkaShokyakuListScreen != null)
                {
                    this.NotifyGenkaShokyakuListScreen(this, null);
                }
            }

            #endregion
        }
        #endregion
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ShellProxy()
        {
            // The client starts in the Created state and is not opened until OpenService runs.
            this._shellService = this.CreateProxy();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ShellProxy()
        {
            // Runs only if Dispose was not called. It passes false, so SuppressFinalize is
            // skipped, but CloseService still runs.
            Dispose(false);
        }

        /// <summary>登録処理結果通知スレッド宛てのハンドラ設定</summary>
        /// <param name="locker"></param>
        internal void SetEventHandler(IJigyoshoDataLocker locker)
        {
            // Nothing in this class unsubscribes these handlers, so the locker keeps this proxy
            // reachable while it lives. Calling this twice with the same locker subscribes each
            // handler twice, so each End event would start two reloads.
            locker.Begin += this.JigyoshoDataLocker_Begin;
            locker.End += this.JigyoshoDataLocker_End;
            locker.BaseInfoChanged += this.JigyoshoDataLocker_BaseInfoChanged;
        }

        #region プロクシメソッド

        /// <summary>
        /// サービスの呼出し
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="syncCall"></param>
        private void CallService(string methodName, Action<IShellService> syncCall)
        {
            // 呼び出し中の参照を持った状態でサービスのフラグメントを再生成することがあるので
            // 参照はローカル変数に確保しておく
            ShellService service = this._shellService;

            try
            {
                log.Debug("enter");
                // May block while the shell reboots. If no shell is running, the call is refused
                // before the channel is touched.
                if (!this.IsShellRunning())
                {
                    throw new CallServiceAbortedException("シェルが起動されていないので、サービス呼び出しを行いませんでした。");
                }
                // A channel that is still Created or Opening is refused, not opened; callers run
                // OpenService first.
                if (service.State != CommunicationState.Opened)
                {
                    throw new CallServiceAbortedException("サービスがオープンされていないため、サービス呼び出しを行いませんでした。");
                }

                syncCall(service);

                log.Debug("exit");
            }
            catch (ChannelTerminatedException ex)
            {
                // ChannelTerminatedException derives from CommunicationException, so this catch
                // must stay above the next one. Every failure path aborts the local copy; if that
                // copy is still the current client, the next OpenService finds it Closed and
                // builds a new one.
                log.DebugFormat("methodName={0}, {1}", methodName, ex.Message);
                service.Abort();
                throw new CallServiceAbortedException(ex);
            }
            catch (CommunicationException ex)
            {
                log.ErrorFormat("methodName={0}, {1}", methodName, ex.Message);
                service.Abort();
                throw new CallServiceAbortedException(ex);
            }
            catch (TimeoutException ex)
            {
                log.ErrorFormat("methodName={0}, {1}", methodName, ex.Message);
                service.Abort();
                throw new CallServiceAbortedException(ex);
            }
            catch (Exception ex)
            {
                // This branch also catches the two CallServiceAbortedExceptions thrown above for a
                // stopped shell or an unopened channel. Those are logged, abort the channel and
                // are rethrown unchanged.
                log.ErrorFormat("methodName={0}, {1}", methodName, ex);
                service.Abort();
                throw;
            }

        }

        /// <summary>
        /// サービスの呼出し（戻り値あり）
        /// </summary>
        /// <typeparam name="TResult">戻り値の型</typeparam>
        /// <param name="methodName">メソッド名</param>
        /// <param name="syncCall">同期呼出し処理</param>
        private TResult CallService<TResult>(string methodName, Func<IShellService, TResult> syncCall)
        {
            log.Debug("enter");

            TResult svcResult = default(TResult);
            // The lambda writes into the captured svcResult. A failed call propagates its
            // exception, so default(TResult) is never returned for a failure.
            this.CallService(methodName, service => { svcResult = syncCall(service); });

            log.Debug("exit");
            return svcResult;
        }

        /// <summary>シェルプロセスの稼働状態確認</summary>
        /// <returns></returns>
        private bool IsShellRunning()
        {
            while (true)
            {
                // Polls every 50 ms, with no limit, while the state is ShellRebooting.
                // BizServiceClosed and BizServiceOpened mean no shell is running; any other state
                // counts as running.
                switch (this._initializer.State)
                {
                    // 停止中は即復帰
                    case Initializer.ServiceState.BizServiceClosed:
                    case Initializer.ServiceState.BizServiceOpened:
                        return false;

                    // 起動中は起動完了を待つ
                    case Initializer.ServiceState.ShellRebooting:
                        Thread.Sleep(50);
                        break;

                    default:
                        return true;
                }
            }
        }
        #endregion

        #region シェルからのコールバック

        /// <summary>シェルからの[減価償却リスト画面を表示]通知を拡張モジュール宛てに中継する</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNotifyGenkaShokyakuListScreen(object sender, EventArgs e)
        {
            log.Debug("called");
            if (this.NotifyGenkaShokyakuListScreen != null)
            {
                // Relays the shell's notification with the callback object as sender.
                this.NotifyGenkaShokyakuListScreen(sender, e);
            }
        }

        /// <summary>シェルよりクローズ通知を受信</summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnShellClosed(object sender, EventArgs args)
        {
            log.Debug("called");

            if (this.Closed != null)
            {
                // Raised on whatever thread WCF delivers the callback on.
                this.Closed(sender, args);
            }
        }

        /// <summary>シェルよりオープン通知を受信</summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnShellOpened(object sender, ShellOpenedEventArgs args) 
        {
            log.Debug("called");

            //-------------------------------
            // アクティベーション
            

            bool rc = NativeMethods.SetForegroundWindow(args.Hwnd);

            // The result is only logged. A false return, where Windows refused the foreground
            // change, is not acted on.
            log.DebugFormat("SetForegroundWindow({0}) result={1}", args.Hwnd, rc);
        }

        #endregion

        /// <summary>ディスポーズ</summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The _disposed flag makes a second Dispose, or the finalizer after Dispose, do
            // nothing. CloseService runs on both the explicit and the finalizer paths.
            if (!this._disposed)
            {
                CloseService();

                // アンマネージドリソースとマネージドリソースを解放する
                if (disposing)
                {
                    // Only explicit Dispose suppresses finalization, after which the finalizer no
                    // longer runs.
                    GC.SuppressFinalize(this);
                }

                // ディスポーズ済みのフラグを立てる
                this._disposed = true;
            }
        }

        /// <summary>サービスのプロキシを作成</summary>
        private ShellService CreateProxy()
        {
            // Each new client gets a fresh callback object wired to this instance. This is how a
            // client rebuilt by OpenService keeps relaying Closed, Opened and the list-screen
            // notice.
            ShellServiceCallback shellCallback = new ShellServiceCallback();
            shellCallback.Closed += OnShellClosed;
            shellCallback.Opened += this.OnShellOpened;
            shellCallback.NotifyGenkaShokyakuListScreen += OnNotifyGenkaShokyakuListScreen;
            ShellService shellService = null;
            try
            {
                shellService = new ShellService(shellCallback);
                return shellService;
            }
            catch
            {
                if (shellService != null)
                {
                    ((IDisposable)shellService).Dispose();
                }
                throw;
            }
        }

        /// <summary>サービスのオープン</summary>
        /// <param name="retry"></param>
        private void OpenService(bool retry)
        {
            log.DebugFormat("enter: retry={0}", retry);

            try
            {
                if (!this.IsShellRunning())
                {
                    throw new CallServiceAbortedException("シェルが起動していないので、サービスとの接続をオープンできません。");
                }

                // With retry true there are 40 attempts, sleeping 250 ms between them: 39 sleeps,
                // about 9.75 s of waiting for the endpoint. With retry false there is one attempt,
                // and the first EndpointNotFoundException throws.
                int retryLimmit = retry ? 40 : 1;
                int retryCount = 1;
                while (retryCount <= retryLimmit)
                {
                    // Read again on every pass, because the Closing/Closed/Faulted branch replaces
                    // _shellService and loops.
                    ShellService service = this._shellService;
                    lock (_lockObj)
                    {
                        try
                        {
                            switch (service.State)
                            {
                            // 接続中かオープン済みなら即復帰
                            case CommunicationState.Opening:
                            // Opening also returns, so a caller can still find the channel not yet
                            // Opened and have CallService refuse the call.
                            case CommunicationState.Opened:
                                return;

                            // クローズ中かクローズ済みか失敗しているクライアントを再生成する
                            case CommunicationState.Closing:
                            case CommunicationState.Closed:
                            case CommunicationState.Faulted:
                                this._shellService = this.CreateProxy();
                                log.InfoFormat("service client created: retryCount={0}", retryCount);
                                // continue skips retryCount++, so a replacement does not use up an
                                // attempt. The next pass finds the new client Created and opens
                                // it.
                                continue;

                            // 未接続なら接続する
                            case CommunicationState.Created:
                            default:
                                log.InfoFormat("service client open: retryCount={0}", retryCount);
                                // Open is synchronous and runs while _lockObj is held, so a
                                // CloseService on another thread waits until it finishes.
                                service.Client.Open();
                                return;
                            }
                        }
                        catch (EndpointNotFoundException ex)
                        {
                            if (retryCount < retryLimmit)
                            {
                                log.InfoFormat("{0}msec後に、ShellServiceへの再接続を試みます。", 250);
                                Thread.Sleep(250);
                            }
                            else
                            {
                                throw new CallServiceAbortedException("ShellServiceへの接続ができません。シェルが起動していないか、設定が間違っているようです。", ex);
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Any other communication failure aborts the client and stops retrying
                            // at once.
                            log.Error(ex);
                            service.Abort();
                            throw new CallServiceAbortedException(ex);
                        }
                    }
                    retryCount++;
                }
            }
            finally
            {
                log.Debug("exit");
            }
        }

        /// <summary>サービスのクローズ</summary>
        private void CloseService()
        {
            // Only Opening or Opened channels are shut; Created, Closing, Closed and Faulted ones
            // are left as they are. Close is graceful only while Initializer reports ShellRunning;
            // otherwise Abort ends the channel without a closing handshake.
            ShellService service = this._shellService;
            lock (_lockObj)
            {
                try
                {
                    if (service == null)
                    {
                        log.Debug("svc is null");
                    }
                    else
                    {
                        log.InfoFormat("service client close : state={0}", service.State);

                        switch (service.State)
                        {
                            case CommunicationState.Opening:
                            case CommunicationState.Opened:
                                // サーバプロセス起動中ならクローズ処理、そうでなければ強制切断
                                if (this._initializer.State == Initializer.ServiceState.ShellRunning)
                                    service.Close();
                                else
                                    service.Abort();
                                break;
                        }
                    }
                }
                catch (CommunicationException ex)
                {
                    // A failed graceful Close falls back to Abort and is only logged. Disposal
                    // therefore does not throw for these two exception types.
                    log.WarnFormat("service client abort : {0}", ex.Message);
                    service.Abort();
                }
                catch (TimeoutException ex)
                {
                    log.WarnFormat("service client abort : {0}", ex.Message);
                    service.Abort();
                }
            }
        }

        /// <summary>
        /// Called first by Show, CanClose, ForceClose and SetShellEnabled.
        /// </summary>
        private void ThrowIfDisposed()
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }

        /// <summary>
        /// A registration starting needs no action; only End and BaseInfoChanged trigger a reload.
        /// </summary>
        private void JigyoshoDataLocker_Begin(object sender, EventArgs e)
        {
        }

        private void JigyoshoDataLocker_End(object sender, EventArgs e)
        {
            // 登録処理が完了したATを通知された時、ここが実行される
            this.ReloadIfAvailable();
        }

        private void JigyoshoDataLocker_BaseInfoChanged(object sender, BaseInfoChangedEventArgs e)
        {
            // 事業所変更通知を受けて、ここが実行される
            this.ReloadIfAvailable();
        }

        /// <summary>
        /// Returns at once when no shell process exists. Otherwise it queues a "ReloadIfAvailable"
        /// task, the name that ForceClose and SetShellEnabled wait for. Unfinished preload shuts
        /// the shell down when hidden, an idle shell reloads, a shell already reloading is shut
        /// down when hidden, and an unreachable shell is shut down as well.
        /// </summary>
        private void ReloadIfAvailable()
        {
            log.Debug("called");
            // プロセスが未起動または終了済みならそのまま処理終了
            if (!this._initializer.IsProcessExist)
            {
                log.Info("申告モジュールが起動していないか、すでに終了しています。");
                log.Debug("process not started");
                return;
            }
            // The predicate passed to LocalMessageLoop.DoEvents is true while a ForceClose task is
            // running. Only after this returns is the database marked unavailable and the reload
            // queued.
            LocalMessageLoop.DoEvents(() => AsyncInvoker.IsRunning("ForceClose"));
            // IsDatabaseAvailable stays false from here until the task's finally. The one
            // exception is the reload branch, which sets it true just before calling Reload.
            this._initializer.IsDatabaseAvailable = false;
            AsyncInvoker.Invoke("ReloadIfAvailable", () =>
            {
                try
                {
                    // Passing false means one connection attempt with no waiting. An unreachable
                    // endpoint throws CallServiceAbortedException, which is handled below as "not
                    // running".
                    this.OpenService(false);
                    if (!this.CallService("IsPreLoadCompleted", svc => svc.IsPreLoadCompleted()))
                    {
                        log.Info("プリロード中のため、一旦申告モジュールを終了します。");
                        this._initializer.ShutdownShellWhenHidden();
                    }
                    else if (!this.CallService("IsReloading", svc => svc.IsReloading()))
                    {
                        log.Info("データのリロードを行います。");
                        this._initializer.IsDatabaseAvailable = true;
                        this.CallService("Reload", svc => svc.Reload());
                    }
                    else
                    {
                        log.Info("データアクセス中にリロードを実行しようとしたため申告モジュールを終了します。メニューから選択することで起動されます。");
                        this._initializer.ShutdownShellWhenHidden();
                    }
                }
                catch (CallServiceAbortedException)
                {
                    log.Info("申告モジュールが起動していないか、すでに終了しています。");
                    this._initializer.ShutdownShellWhenHidden();
                }
                finally
                {
                    // Runs on every path, so a failed or refused reload never leaves the database
                    // marked unavailable.
                    this._initializer.IsDatabaseAvailable = true;
                }
            }, null);
        }
        #region IJigchih メンバ

        /// <summary>単体起動</summary>
        /// <param name="bootVisual">起動オブジェクト</param>
        /// <param name="hwndOwner">オーナーハンドル</param>
        public void Show(BOOT_MODULE bootVisual, IntPtr hwndOwner)
        {
            // Does nothing while ForceClose runs. Otherwise it queues a "Show" task. In
            // BizServiceOpened state, where no shell exists yet, that task first starts the shell
            // process and sets up the shutdown context. It then opens the channel with retries,
            // and unless the shell reports Exiting, parents it to hwndOwner and shows the
            // requested module.
            log.Debug("called");
            ThrowIfDisposed();
            if (AsyncInvoker.IsRunning("ForceClose"))
            {
                log.Debug("ForceClose running");
                return;
            }
            AsyncInvoker.Invoke("Show", () =>
                {
                    if (this._initializer.State == Initializer.ServiceState.BizServiceOpened)
                    {
                        log.Debug("boot module");
                        this._initializer.StartShellProcess();
                        this._initializer.SetupShutdownHostCtx();
                    }

                    try
                    {
                        this.OpenService(true);
                        // A shell that is Exiting is left alone, so the window is not re-shown
                        // while it closes.
                        if (this.CallService("GetState", svc => svc.GetState()) != ShellState.Exiting)
                        {
                            log.Debug("call module");
                            this.CallService("SetParent", svc => svc.SetParent(hwndOwner));
                            this.CallService("ShowOrActivate", svc => svc.ShowOrActivate(bootVisual));
                        }
                    }
                    catch (CallServiceAbortedException)
                    {
                        // シェルが起動していないだけならなにもしない
                    }
                }, null);
        }

        /// <summary>クローズ可能か</summary>
        public bool CanClose(bool supressQuery)
        {
            // Still checks disposal first, so a disposed proxy throws ObjectDisposedException
            // rather than returning true.
            this.ThrowIfDisposed();
            try
            {
                log.Debug("enter");

                // 古い実装を確認する限りいまひとつ動作があやしいので当面は無条件にクローズ可とする
                return true;

                // シェルがシャットダウン可能か問合せを行うと、所属税理士IDが変わった場合にシェルの画面が消えないため、このメソッドでのCanClose処理は不要
            }
            finally
            {
                log.Debug("exit");
            }
        }

        /// <summary>クローズを試行</summary>
        public void ForceClose()
        {
            ThrowIfDisposed();
            log.Debug("enter");
            // Waits for pending Show, reload and preload tasks; otherwise ForceCloseAsync's own
            // IsRunning check would fail with InvalidOperationException.
            AsyncInvoker.WaitForCompleted(true, "Show", "ReloadIfAvailable", "PreLoad");

            Exception e = null;

            // 最後に外野に例外出す必要があるので ForceCloseAsyncはやめられない。が
            // 画面表示関連の操作を控えるためForceCloseAsync呼ぶ前に上で待ってる。

            // 非同期指令完了までこっちで監視して、エラーが出た時だけ外に投げる。
            AsyncCompletedEventHandler ac = delegate(object sender, AsyncCompletedEventArgs args)
            {
                // Runs on the thread that raises ForceCloseCompleted; the captured e is read only
                // after WaitForCompleted returns.
                e = args.Error;
            };
            // Subscribed before ForceCloseAsync starts, so the completion cannot be missed. It is
            // removed afterwards, so repeated calls do not stack handlers.
            ForceCloseCompleted += ac;
            ForceCloseAsync();
            AsyncInvoker.WaitForCompleted(true, "ForceClose");
            ForceCloseCompleted -= ac;

            // 非同期処理側で例外が発生していたら、ここで再度投げる
            if (e != null)
            {
                throw e;
            }

            AsyncInvoker.WaitForCompleted(true, "ForceClose");
            log.Debug("exit");
        }

        /// <summary>
        /// Queued under the name ForceClose, which Show, SetShellEnabled and ReloadIfAvailable
        /// check. It does not open the channel, so an unopened channel makes CallService refuse and
        /// the close is skipped without error. Only a shell in Show or Hide state is told to close.
        /// </summary>
        public void ForceCloseAsync()
        {
            AsyncInvoker.Invoke("ForceClose", () =>
            {
                Exception error = null;

                try
                {
                    if (AsyncInvoker.IsRunning("Show", "ReloadIfAvailable", "PreLoad"))
                    {
                        throw new InvalidOperationException("画面表示またはデータ読み込み中のためクローズできません。");
                    }

                    var state = this.CallService("GetState", svc => svc.GetState());
                    if ((state == ShellState.Show) ||
                        (state == ShellState.Hide))
                    {
                        this.CallService("ForceClose", svc => svc.ForceClose());
                    }
                }
                catch (CallServiceAbortedException)
                {
                    // シェルが起動していないだけならなにもしない
                }
                catch (Exception ex)
                {
                    // Anything other than "shell unreachable", including the busy refusal above,
                    // is reported through ForceCloseCompleted rather than thrown on the worker.
                    error = ex;
                }

                // エラーで抜けた場合もここを通るので、エラーハンドラを登録して拾うこと。
                this.RaiseForceCloseCompleted(error);
            }, null);
        }

        #region ImportsShotokuShell メンバ
        /// <summary>非同期指令の完了イベント</summary>
        public event AsyncCompletedEventHandler ForceCloseCompleted;

        /// <summary>
        /// 非同期指令完了イベントを発行する
        /// </summary>
        private void RaiseForceCloseCompleted(Exception error)
        {
            // cancelled is always false and userState null, so subscribers learn only the error,
            // which is null on success.
            AsyncCompletedEventArgs args = new AsyncCompletedEventArgs(error, false, null);
            if (this.ForceCloseCompleted != null)
            {
                this.ForceCloseCompleted(this, args);
            }
        }

        /// <summary>シェル画面の表示中判定</summary>
        public bool IsWindow
        {
            get
            {
                log.Debug("called");
                var svc = this._shellService;
                // Calls GetState on the channel directly, not through CallService. Communication
                // errors therefore reach the caller and do not abort the channel, and a channel
                // that is not Opened short-circuits to false.
                return svc.State == CommunicationState.Opened &&
                        svc.GetState() == ShellState.Show;
            }
        }
        #endregion

        #region ISeisan メンバ
        /// <summary>シェルのクローズ</summary>
        public event EventHandler Closed;

        /// <summary>シェルの[減価償却リスト画面を表示]通知受信時のイベント</summary>
        public event EventHandler NotifyGenkaShokyakuListScreen;
        #endregion
        #endregion

        #region ISeisan 以外からのメソッド呼び出し

        /// <summary>
        /// シェルの有効設定
        /// </summary>
        public void SetShellEnabled(bool isEnabled)
        {
            // Returns at once during ForceClose, then blocks the caller until Show, reload and
            // preload tasks finish before queueing the change.
            ThrowIfDisposed();
            log.Debug("enter");
            if (AsyncInvoker.IsRunning("ForceClose"))
            {
                log.Debug("ForceClose running");
                return;
            }
            AsyncInvoker.WaitForCompleted(true, "Show", "ReloadIfAvailable", "PreLoad");

            AsyncInvoker.Invoke("SetShellEnabled", () =>
                {
                    // The task gives up quietly unless the shell is ShellRunning and the channel
                    // is Opened; it never opens the channel itself.
                    if (this._initializer.State != Initializer.ServiceState.ShellRunning ||
                        this._shellService.State != CommunicationState.Opened)
                    {
                        log.DebugFormat("initializer state = {0},shellService state = {1}", this._initializer.State, this._shellService.State);
                        return; 
                    }

                    // シェルが表示されるまで待機
                    while (!this.IsWindow)
                    {
                    }

                    // Sent only once IsWindow reports the shell in the Show state.
                    this.CallService("SetShellEnabled", svc => svc.SetShellEnabled(isEnabled));
                }, null);

            log.Debug("exit");
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            // Passing true lets Dispose(bool) suppress the finalizer after closing the channel.
            Dispose(true);
        }
        #endregion

        #region 自由編集（カスタム含む）
        /// <summary>
        /// Signals that the shell could not be reached. Show and ForceCloseAsync treat it as a
        /// quiet no-op, and ReloadIfAvailable shuts the shell down, while other exceptions still
        /// surface.
        /// </summary>
        [Serializable]
        private class CallServiceAbortedException
            : Exception
        {
            public CallServiceAbortedException(string message, Exception innerException)
            : base(message, innerException)
            {
            }

            /// <summary>
            /// Used by CallService and OpenService to wrap channel and timeout exceptions, keeping
            /// the original as InnerException.
            /// </summary>
            public CallServiceAbortedException(Exception innerException)
                : base("サービス呼び出しができません。", innerException)
            {
            }
            /// <summary>
            /// メッセージを指定して例外を生成する。
            /// </summary>
            /// <param name="message">エラー内容</param>
            public CallServiceAbortedException(string message)
                :base(message)
            {
            }
        }
        #endregion
    }
}
