/*
 * Runs one client instance for a user session. The constructor loads the config file and then
 * claims a session-local named mutex and a shared-memory mapping. If another instance already
 * holds either, it forwards this launch's tab and show-window request to that instance and throws
 * ApplicationAlreadyRunningException. Start must follow a successful constructor; it builds the
 * tray component, view model, window manager, schedulers, registry watcher and receivers in a
 * fixed order, because later steps read objects made by earlier ones. Refresh and scheduler
 * handlers share NewArrival, MainViewModel and TaskComponent. Dispose stops the timed sources,
 * tears down the UI, clears the shared user ID and only then releases the mutex.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.MessageCenter.Client.Center;
using Obtato.MessageCenter.Client.DataProvider;
using Obtato.MessageCenter.Client.Files;
using Obtato.MessageCenter.Client.FeedbackUpload;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Log.Send;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Schedule;
using Obtato.MessageCenter.Client.Ymc.OpeLog;
using Obtato.MessageCenter.Common.Schedule;
using Obtato.IxroTo.Win32;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// Dispose runs its teardown once; IsDisposed turns any later call into a no-op.
    /// </summary>
    internal class Host : IDisposable
    {
        /// <summary>
        /// Created in StartupRegTreeWatcher; each registry change runs the same refresh path as a
        /// scheduled message update.
        /// </summary>
        private RegTreeWatcher watcher;

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Named in the Local namespace, so it only excludes other instances in the same session.
        /// </summary>
        private Mutex processMutex;

        /// <summary>
        /// Holds the WaitOne(0) result so Dispose calls ReleaseMutex only when this instance
        /// acquired the mutex; releasing an unowned mutex throws.
        /// </summary>
        private bool isMutexOwned;

        public StartupState StartupState { get; private set; }

        public TaskComponent TaskComponent { get; private set; }

        public TaskWindowManager<InformationWindow> WindowManager { get; private set; }

        public NewArrival NewArrival { get; private set; }

        public Scheduler MessageUpdateScheduler { get; private set; }

        public FeedbackUploadScheduler FeedbackUploadScheduler { get; private set; }

        public FeedbackUploader FeedbackUpload { get; private set; }

        private LoginReciever loginReciever;

        private BehaviorHistoryUpload HistoryUpload;

        public InformationWindowViewModel MainViewModel { get; private set; }

        /// <summary>
        /// Read from the singleton on every access; Dispose clears that singleton through
        /// MMFManagerSigleton.Clear.
        /// </summary>
        private IMMFManager mmfManager
        {
            get { return MMFManagerSigleton.Instance; }
        }

        private IMMFManager mmfManagerOld
        {
            get { return MMFManagerSigleton.InstanceOld; }
        }

        /// <summary>
        /// The config file is loaded before the mutex check because OnStartedUpConcurrently calls
        /// IsShowWindowInitially, which reads ConfigFile.Instance when online. The mutex check runs
        /// before the mapping check.
        /// </summary>
        public Host(StartupState startupState)
        {

            IsDisposed = false;

            this.StartupState = startupState;

            InitializeConfigFile();

            if ( !CreateProcessMutex( startupState ) )
                throw new ApplicationAlreadyRunningException();

            if ( !CreateMMF( startupState ) )
                throw new ApplicationAlreadyRunningException();
        }

        /// <summary>
        /// The order matters. TaskComponent must exist before the scheduler assigns Refresher.Icon
        /// and before the Activated handler runs. MainViewModel must exist before WindowManager.
        /// WindowManager must exist before ScheduleFeedbackUpload copies its ShowWindow and before
        /// the login receiver gets it.
        /// </summary>
        public void Start()
        {
            if ( StartupState.Reason == StartupReason.Logon )
                OpeLogger.Instance.StartupUserExec();

            this.TaskComponent = new TaskComponent( this );

            DeleteTemporaryFiles();
            InitializeStateFile();

            this.NewArrival = new NewArrival();

            MainViewModel = new InformationWindowViewModel( this );
            // Subscribed before the update scheduler starts, so the first automatic refresh
            // already updates NewArrival and the tray icon.
            MainViewModel.MessageRefresher.Refreshed += new EventHandler( this.MessageRefresher_Refreshed );
            MainViewModel.MessageRefresher.Cleared += new EventHandler( this.MessageRefresher_Cleared );

            WindowManager = new TaskWindowManager<InformationWindow>( MainViewModel );
            Logger.Instance.Info( new MaintenanceCode( 61400, 7 ), Properties.Resources.L61400_7 );
            WindowManager.InitializeShowWindowReceiver();
            // Activating the window clears any pending tray notification state.
            WindowManager.Window.Activated += ( s, e ) =>
            {
                this.TaskComponent.Icon.NotifyState = NotifyTaskIconState.None;
            };
            WindowManager.CanActivate = MainViewModel.CanWindowActiveAndSkipTimeClear;

            MainViewModel.InitializeTabSelectedItem( StartupState, false );
            MainViewModel.ShowStartupGuide();

            // Started only after MainViewModel exists, because the scheduled callback dereferences
            // MainViewModel.Refresher.
            ScheduleCenterDownload();

            ScheduleFeedbackUpload();

            // ウィンドウの表示
            ShowMainWindow();

            StartupRegTreeWatcher();
            CreateTabSelectEvent();
            StartMessageReadSender();

            StartLoginReciever();

            // 投稿チェック開始
            SuggestWatcher.Instance.Run( this.StartupState );

            StartLogUpload();
        }

        private void StartMessageReadSender() {
            Model.MessageReadSender.Singleton.Start();
        }

        private void ScheduleCenterDownload()
        {
            Logger.Instance.Info( new MaintenanceCode( 61400, 8 ), Properties.Resources.L61400_8 );
            MessageUpdateScheduler = new MessageUpdateScheduler();
            MessageUpdateScheduler.ScheduledCallback += new EventHandler( this.MessageUpdateScheduler_ScheduledCallback );
            MainViewModel.Refresher.Icon = this.TaskComponent.Icon;
            MessageUpdateScheduler.Start();
        }

        private void ScheduleFeedbackUpload()
        {
            Logger.Instance.Info( new MaintenanceCode( 61400, 14 ), Properties.Resources.L61400_14 );
            this.FeedbackUpload = new FeedbackUploader();
            this.FeedbackUpload.ShowMainWindow = this.WindowManager.ShowWindow;
            FeedbackUploadScheduler = new FeedbackUploadScheduler();
            FeedbackUploadScheduler.ScheduledCallback += new EventHandler( this.FeedbackUploadScheduler_ScheduledCallback );
            FeedbackUploadScheduler.Start();
        }

        /// <summary>
        /// Startup reasons that should not show the window still run it through one Show/Hide
        /// cycle. During that cycle it is fully transparent and absent from the taskbar. The saved
        /// opacity is restored afterwards, so later shows use the original value.
        /// </summary>
        private void ShowMainWindow()
        {
            if ( IsShowWindowInitially( this.StartupState.Reason ) )
            {
                Logger.Instance.Info( new MaintenanceCode( 61400, 9 ), Properties.Resources.L61400_9 );
                WindowManager.ShowWindow();
            }
            else
            {
                double opacity = WindowManager.Window.Opacity;
                WindowManager.Window.ShowInTaskbar = false;
                WindowManager.Window.Opacity = 0;
                WindowManager.Window.Show();
                WindowManager.Window.Hide();
                WindowManager.Window.Opacity = opacity;
            }
        }

        /// <summary>
        /// The key is chosen by OS bitness: on 64-bit systems the Wow6432Node branch is watched. If
        /// Start throws, the watcher is stopped and startup continues without registry-triggered
        /// refreshes.
        /// </summary>
        private void StartupRegTreeWatcher()
        {
            string tKey;
            if ( OSCheckUtility.Is64bitOS() )
                tKey = @"SOFTWARE\\Wow6432Node\\Obtato\\Product\\Launcher";
            else
                tKey = @"SOFTWARE\\Obtato\\Product\\Launcher";
            this.watcher = new RegTreeWatcher();
            this.watcher.RegistryTreeChanged += ( s, e ) =>
            {
                // Called with null sender and args; MessageUpdateScheduler_ScheduledCallback
                // ignores both.
                this.MessageUpdateScheduler_ScheduledCallback( null, null );
            };
            try
            {
                this.watcher.Start( "HKEY_LOCAL_MACHINE", tKey );
            }
            catch
            {
                this.watcher.Stop();
            }
        }

        /// <summary>
        /// Connects external tab-select requests to three view-model commands and to the product
        /// tab data.
        /// </summary>
        private void CreateTabSelectEvent()
        {
            TabSelectReciever tabSelector = new TabSelectReciever( this.MainViewModel.ProductTabData );

            tabSelector.SetOpenProductCommand( this.MainViewModel.OpenProductCommand );
            tabSelector.SetOpenDataCommand( this.MainViewModel.OpenDataCommand );
            tabSelector.SetObtatoDriveCommand( this.MainViewModel.ProductLauncherViewModel.ExecObtatoDriveCommand );

            Logger.Instance.Info( new MaintenanceCode( 61400, 11 ), Properties.Resources.L61400_11 );
        }

        /// <summary>
        /// The schedulers and the registry watcher are stopped before the window manager and
        /// TaskComponent are disposed, since their callbacks use MainViewModel and
        /// TaskComponent.Icon. The mutex is released last, after the mappings are cleared.
        /// </summary>
        public void Dispose()
        {
            if ( !this.IsDisposed )
            {
                SuggestWatcher.Instance.Cancel();

                if ( MessageUpdateScheduler != null )
                {
                    MessageUpdateScheduler.Stop();
                    MessageUpdateScheduler.Dispose();
                    MessageUpdateScheduler = null;
                }

                if ( FeedbackUploadScheduler != null )
                {
                    FeedbackUploadScheduler.Stop();
                    FeedbackUploadScheduler.Dispose();
                    FeedbackUploadScheduler = null;
                }

                if ( this.watcher != null )
                {
                    this.watcher.Stop();
                    this.watcher.Dispose();
                    this.watcher = null;
                }

                if ( WindowManager != null )
                {
                    WindowManager.Dispose();
                    WindowManager = null;
                }

                if ( this.TaskComponent != null )
                {
                    this.TaskComponent.Icon.UnsetIcon();
                    this.TaskComponent.Dispose();
                    this.TaskComponent = null;
                }

                MMFManagerSigleton.Clear();

                // If the user ID mapping still exists, an empty UserId is written into it, so its
                // readers no longer see the previous user.
                using ( MMFManager m = new MMFManager( Obtato.CommonApp.CCProxy.Communication.Properties.Resources.MMFNameUserID ) )
                {
                    if ( m.IsExist() )
                    {
                        m.WriteOpen();
                        m.Write( new UserIDInfo() { UserId = string.Empty } );
                    }
                }
                Model.MessageReadSender.Singleton.Stop();

                // Close runs whether or not the mutex was owned; ReleaseMutex runs only when
                // WaitOne succeeded.
                if ( processMutex != null )
                {
                    if ( isMutexOwned )
                        processMutex.ReleaseMutex();

                    processMutex.Close();
                }

                IsDisposed = true;
            }
        }

        /// <summary>
        /// A missing file is logged only at Info level; any other load error is also logged as
        /// Error. In both cases a default instance is created and saved. A failed save is logged
        /// and not rethrown, so startup goes on with the in-memory defaults.
        /// </summary>
        private void InitializeConfigFile()
        {
            try
            {
                ConfigFile.Load();
                Logger.Instance.Info( new MaintenanceCode( 61400, 1 ), Properties.Resources.L61400_1 );
            }
            catch (Exception e)
            {
                if ( !( e is FileNotFoundException ) )
                    Logger.Instance.Error(
                        new MaintenanceCode( 61400, 2000 ),
                        Properties.Resources.L61400_2000,
                        e
                    );

                Logger.Instance.Info( new MaintenanceCode( 61400, 2 ), Properties.Resources.L61400_2 );

                ConfigFile.CreateInstance();

                try
                {
                    ConfigFile.Instance.Save();
                }
                catch (Exception ex)
                {
                    Logger.Instance.Error(
                        new MaintenanceCode( 61400, 2001 ),
                        Properties.Resources.L61400_2001,
                        ex
                    );
                }
            }
        }

        /// <summary>
        /// Unlike the config file, a failed load here creates and saves no defaults; both load
        /// failures are only logged.
        /// </summary>
        private void InitializeStateFile()
        {
            try
            {
                StateFile.InitializeSingleton( typeof( InformationWindow ).FullName );
                StateFile.Instance.Load();
                Logger.Instance.Info( new MaintenanceCode( 61400, 5 ), Properties.Resources.L61400_5 );
            }
            catch (Exception e)
            {
                if ( !( e is FileNotFoundException ) )
                    Logger.Instance.Error( new MaintenanceCode( 61400, 2003 ), Properties.Resources.L61400_2003, e );

                Logger.Instance.Info( new MaintenanceCode( 61400, 6 ), Properties.Resources.L61400_6 );
            }
        }

        /// <summary>
        /// Deletes only the files directly inside the temp subfolder, not subfolders. A file that
        /// cannot be deleted, for example because it is locked, is skipped so the loop still
        /// reaches the others.
        /// </summary>
        private void DeleteTemporaryFiles()
        {
            string dir = Path.Combine(
                Path.GetTempPath(),
                Obtato.CommonApp.CCProxy.Communication.Properties.Resources.CCProcessName
            );

            if ( Directory.Exists( dir ) )
            {
                foreach ( string path in Directory.GetFiles( dir ) )
                {
                    try
                    {
                        File.Delete( path );
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order. Hidden returns false first, Logon returns true, DataOpen_OLRenkei
        /// returns true, and any other reason needs the client to be online. For example, Service
        /// while online with Service.ShowWindow true returns true. Popup while offline returns
        /// false whatever the config says.
        /// </summary>
        private bool IsShowWindowInitially( StartupReason startupReason )
        {
            if ( startupReason == StartupReason.Hidden )
                return false;

            if ( startupReason == StartupReason.Logon )
                return true;

            if ( startupReason == StartupReason.DataOpen_OLRenkei )
                return true;

            if ( OnlineStatusWatcher.Instance.IsOnline )
            {
                if ( this.IsStartedUpFromServiceOrLogin( startupReason ) && ConfigFile.Instance.Service.ShowWindow )
                    return true;

                if ( this.IsStartedUpFromExternal( startupReason ) && ConfigFile.Instance.ProductStart.ShowWindow )
                    return true;
            }

            return false;
        }

        private bool IsStartedUpFromServiceOrLogin( StartupReason startupReason )
        {
            return startupReason == StartupReason.Service || startupReason == StartupReason.Logon;
        }

        private bool IsStartedUpFromExternal( StartupReason startupReason )
        {
            return startupReason == StartupReason.Popup
                || startupReason == StartupReason.HelpMenu
                || startupReason == StartupReason.InformationList
                || startupReason == StartupReason.PopupDoNotShow
                || startupReason == StartupReason.InformationListDoNotShow;
        }

        /// <summary>
        /// Opens the existing mutex, or creates one whose ACL grants the world SID Modify and
        /// Synchronize. It then tries to acquire it without waiting. Any failure on these paths,
        /// including failing to acquire, counts as another instance running and returns false.
        /// </summary>
        private bool CreateProcessMutex( StartupState startupState )
        {
            try
            {
                string mutexName = "Local\\Obtato.MessageCenter.Client";
                try
                {
                    processMutex = Mutex.OpenExisting( mutexName, System.Security.AccessControl.MutexRights.Modify | System.Security.AccessControl.MutexRights.Synchronize );
                }
                catch
                {
                    var accessRule = new System.Security.AccessControl.MutexAccessRule(
                        new System.Security.Principal.SecurityIdentifier( System.Security.Principal.WellKnownSidType.WorldSid, null ),
                        System.Security.AccessControl.MutexRights.Modify | System.Security.AccessControl.MutexRights.Synchronize,
                        System.Security.AccessControl.AccessControlType.Allow
                    );
                    var mayIAccessSecurity = new System.Security.AccessControl.MutexSecurity();
                    mayIAccessSecurity.AddAccessRule( accessRule );

                    bool dummy;
                    processMutex = new Mutex( false, mutexName, out dummy, mayIAccessSecurity );
                }

                if ( processMutex == null )
                    throw new Exception( "Mutexを取得・生成できません。" );

                // A timeout of zero makes this a non-blocking try, so a second instance fails at
                // once instead of waiting for the first to exit.
                this.isMutexOwned = processMutex.WaitOne( 0 );
                if ( !isMutexOwned )
                    throw new Exception( "Mutexを所有できません。" );

                return true;
            }
            catch
            {
                OnStartedUpConcurrently( startupState );
                return false;
            }

        }

        /// <summary>
        /// Runs in the launching process when another instance is detected. It forwards the
        /// request: a tab selection if the startup state requires one, and a show-window signal
        /// under the same rules as a normal start.
        /// </summary>
        private void OnStartedUpConcurrently( StartupState s )
        {
            Logger.Instance.Warn( new MaintenanceCode( 61400, 1000 ), Properties.Resources.L61400_1000 );

            if ( OutPorcessTabSelector.IsRequireSelectTab( s ) )
                OutPorcessTabSelector.SignalSelectTabEvent( s.ProductCode, s.Reason );

            if ( IsShowWindowInitially( s.Reason ) )
            {
                Logger.Instance.Info( new MaintenanceCode( 61400, 3 ), Properties.Resources.L61400_3 );
                this.SignalShowWindowEvent();
            }
        }

        /// <summary>
        /// An existing mapping means another instance is running, and a failed Setup or any
        /// exception is treated the same way. The result of the older-format mapping Setup is
        /// ignored.
        /// </summary>
        private bool CreateMMF( StartupState startupState )
        {
            try
            {
                if ( this.mmfManager.IsExist() )
                {
                    OnStartedUpConcurrently( startupState );
                    return false;
                }

                if ( !this.mmfManager.Setup<Obtato.CommonApp.CCProxy.Communication.DataDef.UniIDAuthInfo>() )
                {
                    OnStartedUpConcurrently( startupState );
                    return false;
                }

                this.mmfManagerOld.Setup<Obtato.CommonApp.CCProxy.Communication.DataDef.UniIDAuthInfoOld>();

                return true;
            }
            catch
            {
                OnStartedUpConcurrently( startupState );
                return false;
            }
        }

        /// <summary>
        /// Opens the named event by its fixed name and sets it. If the event cannot be opened or
        /// set, the error is only logged, so the launching process still exits through its normal
        /// path.
        /// </summary>
        private void SignalShowWindowEvent()
        {
            try
            {
                var waitHandle = EventWaitHandle.OpenExisting(
                    "Local\\Obtato.MessageCenter.ShowWindow",
                    System.Security.AccessControl.EventWaitHandleRights.Modify
                );
                waitHandle.Set();
            }
            catch
            {
                Logger.Instance.Error( new MaintenanceCode( 61400, 2002 ), Properties.Resources.L61400_2002 );
            }
        }

        /// <summary>
        /// After NewArrival is recomputed from both message lists, one log entry is written by
        /// priority: important items first, then any items, then none. For example, 0 important and
        /// 3 total logs the second message. The tray icon then shows the new counts.
        /// </summary>
        private void MessageRefresher_Refreshed( object sender, EventArgs e )
        {
            this.NewArrival.Update( this.MainViewModel.MessageModel.Messages, this.MainViewModel.MyPageMessageModel.Messages );

            if ( 0 < this.NewArrival.ImportantInfoCount )
                Logger.Instance.Info( new MaintenanceCode( 61401, 7 ), Properties.Resources.L61401_7 );
            else if ( 0 < this.NewArrival.TotalInfoCount )
                Logger.Instance.Info( new MaintenanceCode( 61401, 8 ), Properties.Resources.L61401_8 );
            else
                Logger.Instance.Info( new MaintenanceCode( 61401, 9 ), Properties.Resources.L61401_9 );

            this.TaskComponent.Icon.NotifyNewArrival( this.NewArrival );
        }

        private void MessageRefresher_Cleared( object sender, EventArgs e )
        {
            this.NewArrival.Clear();
        }

        public void LoginErrBaloon()
        {
            this.TaskComponent.Icon.LoginError();
        }

        /// <summary>
        /// Also called by the registry watcher, so it checks for a missing view model or refresher.
        /// It re-attaches the tray icon if the refresher has lost it before starting an automatic
        /// asynchronous refresh.
        /// </summary>
        private void MessageUpdateScheduler_ScheduledCallback( object sender, EventArgs e )
        {
            if ( this.MainViewModel != null && this.MainViewModel.Refresher != null )
            {
                if ( this.MainViewModel.Refresher.Icon == null )
                    this.MainViewModel.Refresher.Icon = this.TaskComponent.Icon;

                this.MainViewModel.Refresher.AsyncRefreshDetect( RefreshMode.Automatic );
            }
        }

        /// <summary>
        /// Uploads when the feedback data changed after the last run; otherwise it uploads when
        /// more than 30 minutes have passed since the last run. For example, with the last run at
        /// 10:00 UTC and no newer data, a callback at 10:29 does nothing and one at 10:31 uploads.
        /// DispErrorFlg becomes true after a run where Execute returns false and is passed into the
        /// next run. If any exception occurs, both values keep their previous state.
        /// </summary>
        private void FeedbackUploadScheduler_ScheduledCallback( object sender, EventArgs e )
        {
            try
            {
                if ( FeedbackUpload.GetUpdateDatetime() > FeedbackUploadScheduler.LastExecuteTime )
                {
                    FeedbackUploadScheduler.DispErrorFlg = !FeedbackUpload.Execute( FeedbackUploadScheduler.DispErrorFlg );
                    FeedbackUploadScheduler.LastExecuteTime = DateTime.UtcNow;
                }
                else if ( DateTime.UtcNow > FeedbackUploadScheduler.LastExecuteTime.AddMinutes( 30 ) )
                {
                    FeedbackUploadScheduler.DispErrorFlg = !FeedbackUpload.Execute( FeedbackUploadScheduler.DispErrorFlg );
                    FeedbackUploadScheduler.LastExecuteTime = DateTime.UtcNow;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Gives the login receiver the window manager, which is fully set up at this point in
        /// Start.
        /// </summary>
        private void StartLoginReciever() {
            loginReciever = new LoginReciever();
            loginReciever.Initialize( WindowManager );
        }

        /// <summary>
        /// Starts uploading behavior history last, after all other startup steps.
        /// </summary>
        private void StartLogUpload() {
            HistoryUpload = new BehaviorHistoryUpload();
            HistoryUpload.StartProcess();
        }
    }
}
