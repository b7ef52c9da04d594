/*
 * Prism module, loaded on demand, that registers the real-estate view, its four pages, its
 * presenter and its print types in the Unity container. It then places the view in the main region
 * and one lazily created tab per page in the tab region. Registration has to come first, because
 * every later Resolve depends on it. The presenter is handed the same single view instance that
 * went into the region.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan
{
    /// <summary>
    /// OnDemand keeps Prism from loading this module at startup; it loads only when requested
    /// through IModuleManager.LoadModule, the same way the factory loads other modules.
    /// </summary>
    [Module(OnDemand = true)]
    public class B_FudosanModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;

        public IUnityContainer Container
        {
            get;
            private set;
        }

        public B_FudosanModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
        {
            this.Container = cont;
            this._regionManager = regionManager;
            this._eventAggregator = ea;
        }

        /// <summary>
        /// モジュールの初期化処理
        /// </summary>
        public void Initialize()
        {
            //モジュールのサービスの登録を行う
            RegisterViewsAndServices();

            IB_FudosanView view = Container.Resolve<IB_FudosanView>();
            _regionManager.Regions["B_FudosanMainRegion"].Add(view);


            // These headers are also the tab values that the view's SelectTabItem matches, so
            // renaming one here breaks selection by the old name.
            _regionManager.Regions["B_FudosanTabRegion"].Add(new ZoomableLazyView<IB_FudosanPage1>(Container) { Header = "1ページ" });
            _regionManager.Regions["B_FudosanTabRegion"].Add(new ZoomableLazyView<IB_FudosanPage2>(Container) { Header = "2ページ" });

            // 2014/09/16 決算書修正 >>>
            _regionManager.Regions["B_FudosanTabRegion"].Add(new ZoomableLazyView<IB_FudosanPage3>(Container) { Header = "3ページ" });
            _regionManager.Regions["B_FudosanTabRegion"].Add(new ZoomableLazyView<IB_FudosanPage4>(Container) { Header = "4ページ" });
            // 2014/09/16 決算書修正 <<<

            IB_FudosanViewPresenter presenter = Container.Resolve<IB_FudosanViewPresenter>();
            presenter.Initialize(view);
        }

        /// <summary>
        /// モジュールのサービスの登録を行う
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // Container-controlled lifetime keeps one instance per container, so every Resolve of
            // these interfaces, including the print target's page lookups, returns the same
            // objects.
            Container.RegisterType<IB_FudosanViewPresenter, B_FudosanViewPresenter>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_FudosanView, B_FudosanView>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_FudosanPage1, B_FudosanPage1>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_FudosanPage2, B_FudosanPage2>(new ContainerControlledLifetimeManager());

            // 2014/09/16 決算書修正 >>>
            Container.RegisterType<IB_FudosanPage3, B_FudosanPage3>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_FudosanPage4, B_FudosanPage4>(new ContainerControlledLifetimeManager());
            // 2014/09/16 決算書修正 <<<

            Container.RegisterType<IB_FudosanPrintTarget, B_FudosanPrintTarget>(new TransientLifetimeManager());
            // Print targets are transient and new on each Resolve. The factory is registered under
            // the name "B_Fudosan" so it can be resolved by that name alongside other
            // IPrintTargetFactory registrations.
            Container.RegisterType<IPrintTargetFactory, B_FudosanPrintTargetFactory>("B_Fudosan", new TransientLifetimeManager());
        }
    }
}
