/*
 * Starts the year-end module on the Unity container. ConfigureContainer registers the shell, and
 * CreateShell resolves it as the main window. InitializeModules then registers services, models
 * and dialogs, starts hosting and connects the channel to the other application, and creates the
 * module initializers. Next it publishes their initializing events, loads the models and opens a
 * starting view. That view is chosen from the ShinkokushoView returned over the channel.
 * ServiceState is switched between available and unavailable along the way, and it ends
 * unavailable when no view comes back.
 */
using System;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.UnityExtensions;
using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Exceptions;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.ModuleInitializer;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog;
using Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog;
using Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog;

using Nencho.Obtato.Kyuyo.ServiceContract;


namespace Obtato.Kyuyo.Nencho
{
	class Bootstrapper : UnityBootstrapper
	{

        /// <summary>
        /// Registers the shell view and presenter with ContainerControlledLifetimeManager, so every
        /// Resolve returns the same instance. The base implementation runs only after these
        /// registrations exist.
        /// </summary>
        protected override void ConfigureContainer()
        {
            //シェル登録
            Container.RegisterType<IShellView, Shell>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ShellPresenter, ShellPresenter>(new ContainerControlledLifetimeManager());

            base.ConfigureContainer();
        }

        /// <summary>
        /// Returns the singleton IShellView resolved from the container. The cast needs the
        /// registered Shell type to derive from DependencyObject, or an InvalidCastException is
        /// thrown.
        /// </summary>
        protected override DependencyObject CreateShell()
        {
            IShellView view = Container.Resolve<IShellView>();
            return (DependencyObject)view;
        }

        /// <summary>
        /// Drives startup in a fixed order: services first, then dialog registration, then opening
        /// a view. Exceptions from InitializeServices, such as MSG001Exception, are not caught
        /// here.
        /// </summary>
        protected override void InitializeModules()
        {
            Logger.Instance.Info("モジュール初期化処理【開始】");

            //いったん、サービス利用可能にする
            ServiceState.BeAvailable();
            // ServiceState stays available through InitializeServices, which briefly makes it
            // unavailable while publishing module events and then restores it.
            Logger.Instance.Info("サービス利用可に変更");

            //サービス初期化
            //そのまま開くビューの情報を受け取る
            ShinkokushoView shinkokushoView = this.InitializeServices();

            //ダイアログの型登録
            RegisterDialogs();
            // The dialogs are registered after InitializeServices, so they cannot be resolved
            // while the module initializers are being created.
            Logger.Instance.Info("ダイアログの型登録");

            //サービス初期化の結果に応じて、メイン画面もしくは指定されたビューを開く

            NenchoService service = Container.Resolve<NenchoService>();

            // A null view from the channel leaves the service unavailable, and no model is loaded
            // and no view is opened.
            if (shinkokushoView == null)
            {
                ServiceState.BeUnavailable();
                Logger.Instance.Info("サービス利用不可に変更");
            }
            else if (shinkokushoView.ViewKind == NenchoViewKind.NenchoNavi || shinkokushoView.EmployeeID <= 0)
            {
                // Any non-positive EmployeeID falls back to the main screen, so EmployeeID 0 with
                // a non-navi kind still opens NenchoNavi with ID 0.
                Logger.Instance.Info("初期画面=メイン画面");
                this.LoadModel();
                service.OpenSpecificView(0, NenchoViewKind.NenchoNavi);
            }
            else
            {
                Logger.Instance.Info("初期画面=" + shinkokushoView.ToString());
                // Models are loaded before OpenSpecificView, so the view opens with the common
                // master and label filters already loaded.
                this.LoadModel();
                service.OpenSpecificView(shinkokushoView.EmployeeID, shinkokushoView.ViewKind);
            }

            //ヘルプ制御
            HelpManager.Instance.SetContainer(this.Container);

            Logger.Instance.Info("モジュール初期化処理【終了】");
        }

        /// <summary>
        /// ダイアログの型登録
        /// </summary>
        private void RegisterDialogs()
        {
            // These pairs have no lifetime manager, so each Resolve builds a new view and
            // presenter for every dialog shown.
            this.Container.RegisterType<IFuyoInputDialogView, FuyoInputDialogView>();
            this.Container.RegisterType<IFuyoInputDialogPresenter, FuyoInputDialogPresenter>();
            this.Container.RegisterType<IZenshokuInputDialogView, ZenshokuInputDialogView>();
            this.Container.RegisterType<IZenshokuInputDialogPresenter, ZenshokuInputDialogPresenter>();
            this.Container.RegisterType<IJutakuLoanInputDialogView, JutakuLoanInputDialogView>();
            this.Container.RegisterType<IJutakuLoanInputDialogPresenter, JutakuLoanInputDialogPresenter>();
            this.Container.RegisterType<IHisagoGensenChoshuboPrintOptionDialogView, HisagoGensenChoshuboPrintOptionDialogView>();
            this.Container.RegisterType<IHisagoGensenChoshuboPrintOptionDialogPresenter, HisagoGensenChoshuboPrintOptionDialogPresenter>();
            this.Container.RegisterType<IKinsyuSentakuDialogView, KinsyuSentakuDialogView>();
            this.Container.RegisterType<IKinsyuSentakuDialogPresenter, KinsyuSentakuDialogPresenter>();
            this.Container.RegisterType<ICompanyInfoInputDialogView, CompanyInfoInputDialogView>();
            this.Container.RegisterType<ICompanyInfoInputDialogPresenter, CompanyInfoInputDialogPresenter>();
            this.Container.RegisterType<IAddDataDialogView, AddDataDialogView>();
            this.Container.RegisterType<IAddDataDialogPresenter, AddDataDialogPresenter>();
        }


        /// <summary>
        /// サービス初期化
        /// </summary>
        /// <returns>そのまま開く画面</returns>
        private ShinkokushoView InitializeServices()
        {
            // Registers types, starts the host, connects and notifies the channel, wires the main
            // window, creates module initializers and publishes their events. It then asks the
            // channel which view to open first.
            Logger.Instance.Info("サービス初期化処理【開始】");

            //サービスロジック登録
            RegisterLogics();

            //サービス登録
            RegisterBizServices();
            Logger.Instance.Info("Bizサービスの型登録");

            //このプログラムのサービスホスト開始
            Type orgSynchronizationContext = System.Threading.SynchronizationContext.Current.GetType();
            Logger.Instance.Info("開始するホストの同期コンテキスト：" + orgSynchronizationContext.ToString());
            // The host controller is a singleton, so this call starts hosting on the instance the
            // container keeps.
            this.Container.Resolve<NenchoHostController>().StartHosting();
            Logger.Instance.Info("ホスト開始");

            //他アプリケーションとのEndpointつなぎ
            KyuyoChannelController svcChanel = this.Container.Resolve<KyuyoChannelController>();
            // The channel must be initialized before svcChanel.Channel is used for the
            // notification and the registration below.
            svcChanel.Initialize();
            Logger.Instance.Info("チャンネル初期化");

            //きゅうよさんに「開きました」と報告
            try
            {
                svcChanel.Channel.NotifyNenchoModuleOpened();
                Logger.Instance.Info("チャンネル開始");
            }
            catch (Exception e)
            {
                // Any failure while notifying the other application is wrapped in MSG001Exception
                // and aborts startup from here.
                throw new MSG001Exception(e);
            }
            //使用中のチャンネルをコンテナに登録しておく。
            this.Container.RegisterInstance<IKyuyoService>(svcChanel.Channel);

            //メインウィンドウの処理を実際に開始する前に、
            //NenchoServiceにメインウィンドウを登録しておく。
            NenchoService service = this.Container.Resolve<NenchoService>();

            // This requires the singleton shell to be a Window, and it is the same instance
            // CreateShell returned.
            service.MainWindow = (Window)(this.Container.Resolve<IShellView>());
            // SourceInitialized is raised once the window has a native handle, so the handle
            // passed to ActivateNenchoModule is valid. The handler is attached before the window
            // is shown.
            service.MainWindow.SourceInitialized += (sender, args) =>
                {
                    var wih = new System.Windows.Interop.WindowInteropHelper(service.MainWindow);
                    svcChanel.Channel.ActivateNenchoModule(wih.Handle);
                };

            //各モジュールの初期化クラスを生成する。
            Container.Resolve<EmployeeModuleInitializer>();

            // Each initializer is a singleton, so this Resolve creates the instance the container
            // keeps, and the return value is not needed.
            Container.Resolve<NenchoMainFrameModuleInitializer>();

            Container.Resolve<ShinkokushoModuleInitializer>();

            Container.Resolve<PrintFrameModuleInitializer>();

            Container.Resolve<PrintModuleInitializer>();

            //各モデルをロード
            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();

            //一時的にサービスを利用不可にする
            ServiceState.BeUnavailable();

            // Each event is published with payload 0 while ServiceState is unavailable, in this
            // order: main frame, print frame, shinkokusho, print, employee.
            eventAggregator.GetEvent<NenchoMainFrameModuleInitializingEvent>().Publish(0);
            eventAggregator.GetEvent<PrintFrameModuleInitializingEvent>().Publish(0);
            eventAggregator.GetEvent<ShinkokushoModuleInitializingEvent>().Publish(0);
            eventAggregator.GetEvent<PrintModuleInitializingEvent>().Publish(0);
            eventAggregator.GetEvent<EmployeeModuleInitializingEvent>().Publish(0);

            //自治体Updator初期化
            Container.Resolve<LocalGovernmentUpdator>();

            //締め日グループUpdator初期化
            Container.Resolve<SimeGroupUpdator>();

            //サービスを利用可能に戻す
            ServiceState.BeAvailable();

            // Any exception thrown before this point leaves ServiceState unavailable.
            Logger.Instance.Info("サービス初期化処理【終了】");

            // This value drives the branch in InitializeModules, where null, a NenchoNavi kind or
            // a non-positive EmployeeID each lead to a different starting view.
            return svcChanel.Channel.GetShinkokushoView();
        }


        /// <summary>
        /// Registered without a lifetime manager, so each Resolve gets a new FuyoKojoBizLogic.
        /// </summary>
        private void RegisterLogics()
        {
            Container.RegisterType<FuyoKojoBizLogic, FuyoKojoBizLogic>();
        }


        /// <summary>
        /// Every registration here is a singleton, so the host and channel controllers resolved in
        /// InitializeServices are the instances the whole module shares.
        /// </summary>
        private void RegisterBizServices()
        {
            //サービス、ホスト、チャンネルの登録
            Container.RegisterType<INenchoService, NenchoService>(new ContainerControlledLifetimeManager());
            // NenchoHostController must be a singleton so that StartHosting runs on the instance
            // the container keeps.
            Container.RegisterType<NenchoHostController, NenchoHostController>(new ContainerControlledLifetimeManager());
            Container.RegisterType<KyuyoChannelController, KyuyoChannelController>(new ContainerControlledLifetimeManager());

            //モデル登録
            Container.RegisterType<CommonMasterModel, CommonMasterModel>(new ContainerControlledLifetimeManager());
            // Model managers are singletons so every module that resolves them sees the same data.
            Container.RegisterType<IDepartmentModelManager, DepartmentModelManager>(new ContainerControlledLifetimeManager());
            Container.RegisterType<LabelFilterModelCollection, LabelFilterModelCollection>(new ContainerControlledLifetimeManager());
            Container.RegisterType<NenzeigakuModel, NenzeigakuModel>(new ContainerControlledLifetimeManager());

            //モジュール登録
            Container.RegisterType<PrintFrameModuleInitializer>(new ContainerControlledLifetimeManager());
            // Module initializers are singletons, so resolving them in InitializeServices creates
            // them exactly once.
            Container.RegisterType<EmployeeModuleInitializer>(new ContainerControlledLifetimeManager());
            Container.RegisterType<NenchoMainFrameModuleInitializer>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ShinkokushoModuleInitializer>(new ContainerControlledLifetimeManager());
            Container.RegisterType<PrintModuleInitializer>(new ContainerControlledLifetimeManager());

            //詳細画面関係
            Container.RegisterType<IEmployeeModelManager, EmployeeModelManager>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IEmployeeSelector, EmployeeSelector>(new ContainerControlledLifetimeManager());
            Container.RegisterType<EmployeeIterator, EmployeeIterator>(new ContainerControlledLifetimeManager());
            Container.RegisterType<MeisaiKomokuModelManager, MeisaiKomokuModelManager>(new ContainerControlledLifetimeManager());

            // Commands and the two updators are shared singletons, and InitializeServices resolves
            // the updators after the module events are published.
            Container.RegisterType<NenchoCommands, NenchoCommands>(new ContainerControlledLifetimeManager());
            Container.RegisterType<LocalGovernmentUpdator, LocalGovernmentUpdator>(new ContainerControlledLifetimeManager());
            Container.RegisterType<SimeGroupUpdator, SimeGroupUpdator>(new ContainerControlledLifetimeManager());


        }

        /// <summary>
        /// Loads the common master model before publishing it, so subscribers receive it already
        /// loaded. The label filters are loaded afterwards.
        /// </summary>
        private void LoadModel()
        {
            Logger.Instance.Info("モデルロード【開始】");

            // CommonMasterModel is a singleton, so the instance loaded here is the one other
            // resolvers receive.
            CommonMasterModel comMasterModel = Container.Resolve<CommonMasterModel>();
            comMasterModel.Load();
            //共通マスタモデルの初期化完了を通知する
            IEventAggregator eventAggregator = Container.Resolve<IEventAggregator>();
            eventAggregator.GetEvent<CommonMasterModelInitializedEvent>().Publish(comMasterModel);
            // This runs after CommonMasterModelInitializedEvent is published, so the subscribers
            // to that event run before the label filters are loaded.
            Container.Resolve<LabelFilterModelCollection>().Load();

            Logger.Instance.Info("モデルロード【終了】");
        }
    }
}
