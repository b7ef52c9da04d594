using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.KazeigakuTenkiDailog;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo
{
    /// <summary>
    /// The basic, spouse and income amount adjustment deduction form's module: ShinkokushoModuleInitializer
    /// (part 027) starts it after the declaration frame, which holds the region the form shows in.
    /// </summary>
    public class KihaishoKojoModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public KihaishoKojoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        public void Initialize()
        {
            _container.RegisterType<KihaishoKojoPresenter, KihaishoKojoPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IKihaishoKojoView, KihaishoKojoView.KihaishoKojoView>(new ContainerControlledLifetimeManager());

            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IKihaishoKojoView>());

            // The taxable-pay transfer dialog (part 029) answers the declaration toolbar's button
            // shown on this form; its presenter is resolved once so that it listens.
            _container.RegisterType<KazeigakuTenkiDialogPresenter, KazeigakuTenkiDialogPresenter>(new ContainerControlledLifetimeManager());
            _container.Resolve<KazeigakuTenkiDialogPresenter>();
        }
    }
}
