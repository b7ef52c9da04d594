/*
 * A composite module, loaded only when requested, that builds the transfer income screen from
 * views kept in the Unity container. Initialize first registers the presenter, the main view and
 * six page views as container singletons, then resolves the main view and adds it to the main
 * region. It then adds one lazy tab per page, headed "1面" to "5面(2)", to the tab region. Finally
 * it hands the same view instance to the presenter and asks the module manager to load
 * "KakuteiBModule". Registration must come first, or the Resolve calls would not get the cached
 * instances.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2;
using Obtato.Kaikei.Shotoku.Data.ToroKihon;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt
{
    /// <summary>
    /// With OnDemand set, the module catalog skips this module at startup and loads it only on an
    /// explicit LoadModule request.
    /// </summary>
    [Module(OnDemand = true)]
	public class ShinkokuJotoShotokuModule : IModule
    {
        #region Fields
        /// <summary>
        /// Looks up the main and tab regions by name in Initialize; both region names must already
        /// exist.
        /// </summary>
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// イベント集約
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Unity supplies all three dependencies when the module manager creates the module.
        /// </summary>
        public ShinkokuJotoShotokuModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
		{
			Container = cont;
            _regionManager = regionManager;
            _eventAggregator = ea;
		}
        #endregion

        #region Container
        /// <summary>
        /// Set only in the constructor; every registration and Resolve in this module goes through
        /// this container.
        /// </summary>
        public IUnityContainer Container
        {
			get;
			private set;
		}
        #endregion


        #region IModule メンバ
        /// <summary>
        /// The steps run in order: register, resolve and place the main view, add the tabs,
        /// initialize the presenter, then load the next module, so "KakuteiBModule" starts after
        /// this screen is assembled.
        /// </summary>
        public void Initialize()
        {
            // サービス登録
            RegisterViewsAndServices();
            
            // View構築
			IShinkokuJotoShotokuView view = Container.Resolve<IShinkokuJotoShotokuView>();
    
            //　親領域へ紐付
			_regionManager.Regions["ShinkokuJotoShotokuMainRegion"].Add(view);

            //　子領域へ紐付
            _regionManager.Regions["ShinkokuJotoShotokuTabRegion"].Add(new ZoomableLazyView<ITochiTatePage1View>(Container) { Header = "1面" });
            // These header strings are the keys the view uses: SelectTabItem matches them through
            // SelectedValuePath, and ChangeTabVisibility compares against "5面(1)" and "5面(2)".
            // Renaming a header here needs the matching change there.
            _regionManager.Regions["ShinkokuJotoShotokuTabRegion"].Add(new ZoomableLazyView<ITochiTatePage2View>(Container) { Header = "2面" });
			_regionManager.Regions["ShinkokuJotoShotokuTabRegion"].Add(new ZoomableLazyView<ITochiTatePage3View>(Container) { Header = "3面" });
			_regionManager.Regions["ShinkokuJotoShotokuTabRegion"].Add(new ZoomableLazyView<ITochiTatePage4View>(Container) { Header = "4面" });
			// The two 5面 tabs are added like the others, but the view collapses them unless
			// ChangeTabVisibility is given index 0.
			_regionManager.Regions["ShinkokuJotoShotokuTabRegion"].Add(new ZoomableLazyView<ITochiTatePage5_1View>(Container) { Header = "5面(1)" });
            _regionManager.Regions["ShinkokuJotoShotokuTabRegion"].Add(new ZoomableLazyView<ITochiTatePage5_2View>(Container) { Header = "5面(2)" });

            // The presenter and view are both singletons, so the presenter gets the same view
            // instance that sits in the main region.
            var child = Container.Resolve<IShinkokuJotoShotokuViewPresenter>();
            child.Initialize(view);

            // ロードモジュールマネージャー生成
            var manager = Container.Resolve<IModuleManager>();

            // 確定モジュールロード
			manager.LoadModule("KakuteiBModule");
		}

        #endregion

        #region 新規インスタンス登録
        /// <summary>
        /// ContainerControlledLifetimeManager keeps one instance per type for the life of the
        /// container, so each later Resolve of these interfaces returns the cached object.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // Viewのキャッシュ化.
            Container.RegisterType<IShinkokuJotoShotokuViewPresenter, ShinkokuJotoShotokuViewPresenter>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<IShinkokuJotoShotokuView, ShinkokuJotoShotokuView>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<ITochiTatePage1View, TochiTatePage1View>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<ITochiTatePage2View, TochiTatePage2View>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<ITochiTatePage3View, TochiTatePage3View>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<ITochiTatePage4View, TochiTatePage4View>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<ITochiTatePage5_1View, TochiTatePage5_1View>(new ContainerControlledLifetimeManager());

            // Viewのキャッシュ化.
            Container.RegisterType<ITochiTatePage5_2View, TochiTatePage5_2View>(new ContainerControlledLifetimeManager());

        }
        #endregion


	}
}
