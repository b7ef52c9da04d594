using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView;

namespace Obtato.Kyuyo.Nencho.Modules.HokenryoKojo
{
    /// <summary>
    /// The insurance premium deduction form's module: ShinkokushoModuleInitializer (part 027) starts
    /// it after the declaration frame, which holds the region the form shows in.
    /// </summary>
    public class HokenryoKojoModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public HokenryoKojoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        public void Initialize()
        {
            _container.RegisterType<HokenryoKojoPresenter, HokenryoKojoPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IHokenryoKojoView, HokenryoKojoView.HokenryoKojoView>(new ContainerControlledLifetimeManager());

            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IHokenryoKojoView>());
        }
    }
}
