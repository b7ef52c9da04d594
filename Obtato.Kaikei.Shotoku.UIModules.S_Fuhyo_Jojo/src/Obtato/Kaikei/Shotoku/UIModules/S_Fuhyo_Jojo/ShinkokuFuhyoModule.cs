/*
 * Registers the presenter and the main and page views as container singletons, then builds the
 * screen. The main view goes into the main region, and two zoomable, lazily created tabs headed
 * "1面" and "2面" go into the tab region. The presenter is then resolved and given that same main
 * view. Finally, "KakuteiBModule" is loaded through the module manager. Registration has to come
 * first, because every later Resolve depends on these mappings.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo
{
    /// <summary>
    /// OnDemand means the module catalog loads this module only when it is requested, not at
    /// startup.
    /// </summary>
    [Module(OnDemand=true)]
    public class ShinkokuFuhyoModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;
        public IUnityContainer Container { get; private set; }

        public ShinkokuFuhyoModule(IUnityContainer cont,IEventAggregator ea, IRegionManager regionManager)
        {
            Container = cont;
            _regionManager = regionManager;
            _eventAggregator = ea;
        }

        public void Initialize()
        {
            // Must run before the Resolve calls below; without the mappings, the interfaces could
            // not be resolved.
            this.RegisterViewsAndServices();
            IShinkokuFuhyoView view = this.Container.Resolve<IShinkokuFuhyoView>();
            _regionManager.Regions["ShinkokuFuhyoMainRegion"].Add(view);
            _regionManager.Regions["ShinkokuFuhyoTabRegion"].Add(new ZoomableLazyView<IFuhyoPage1View>(Container) { Header = "1面" });
            _regionManager.Regions["ShinkokuFuhyoTabRegion"].Add(new ZoomableLazyView<IFuhyoPage2View>(Container) { Header = "2面" });
            
            // Both registrations are container-controlled singletons, so this presenter is the one
            // page presenters receive, and the view passed in is the instance already added to the
            // main region.
            this.Container.Resolve<IShinkokuFuhyoViewPresenter>().Initialize(view);

            var _moduleManager = Container.Resolve<IModuleManager>();
            // Page 2 code references types from the KakuteiB namespace.
            _moduleManager.LoadModule("KakuteiBModule");

        }

        protected void RegisterViewsAndServices()
        {
            // ContainerControlledLifetimeManager keeps one instance per container, so every
            // Resolve of these interfaces returns the same object.
            Container.RegisterType(typeof(IShinkokuFuhyoViewPresenter), typeof(ShinkokuFuhyoViewPresenter), new ContainerControlledLifetimeManager());

            Container.RegisterType(typeof(IShinkokuFuhyoView), typeof(ShinkokuFuhyoView), new ContainerControlledLifetimeManager());
            Container.RegisterType(typeof(IFuhyoPage1View), typeof(FuhyoPage1View), new ContainerControlledLifetimeManager());
            Container.RegisterType(typeof(IFuhyoPage2View), typeof(FuhyoPage2View), new ContainerControlledLifetimeManager());
        }
    }
}
