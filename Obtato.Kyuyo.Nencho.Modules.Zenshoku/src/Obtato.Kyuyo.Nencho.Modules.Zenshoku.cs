/*
 * Registers the Zenshoku presenter and view with the Unity container as container-held singletons,
 * then resolves the view and adds it to the region named ShinkokushoReportRegion when the module
 * is initialized.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku {
    
    
    /// <summary>
    /// ZenshokuModule
    /// </summary>
    public class ZenshokuModule : global::Microsoft.Practices.Composite.Modularity.IModule {
        
        private readonly global::Microsoft.Practices.Unity.IUnityContainer _container;
        
        private readonly global::Microsoft.Practices.Composite.Regions.IRegionManager _regionManager;
        
        public ZenshokuModule(global::Microsoft.Practices.Unity.IUnityContainer container, global::Microsoft.Practices.Composite.Regions.IRegionManager regionManager) {
            this._container = container;
            this._regionManager = regionManager;
        }
        
        public void Initialize() {
            this.RegisterPresentersAndViews();
            // Registration has to come first, because the container needs the IZenshokuView to
            // ZenshokuView mapping to resolve the interface. With the container-controlled
            // lifetime, this instance is the one every later resolution returns.
            this._regionManager.Regions["ShinkokushoReportRegion"].Add(this._container.Resolve<Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView.IZenshokuView>());
        }
        
        protected void RegisterPresentersAndViews() {
            // ContainerControlledLifetimeManager makes the container hand out one shared
            // ZenshokuPresenter, so the presenter injected into the view and any other resolution
            // see the same model state.
            this._container.RegisterType<Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView.ZenshokuPresenter, Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView.ZenshokuPresenter>(new global::Microsoft.Practices.Unity.ContainerControlledLifetimeManager());
            this._container.RegisterType<Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView.IZenshokuView, Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView.ZenshokuView>(new global::Microsoft.Practices.Unity.ContainerControlledLifetimeManager());
        }
    }
}
