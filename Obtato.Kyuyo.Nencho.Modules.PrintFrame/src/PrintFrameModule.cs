/*
 * Registers the print frame's parts in the Unity container when the module loads. It adds one
 * empty shared list of printable forms, a single instance each of the print model and the
 * presenter, and new instances of the views on each resolve. It then resolves the presenter so
 * that it is created right away.
 */
using System.Collections.Generic;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame
{
    public class PrintFrameModule:IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;
        public PrintFrameModule(IUnityContainer container,IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        #region IModule メンバ

        public void Initialize()
        {
            // Registers this exact list instance, so every resolve of List<IPrintForm> returns the
            // same object.
            _container.RegisterInstance<List<IPrintForm>>(new List<IPrintForm>());
            // ContainerControlledLifetimeManager makes the container keep one model and hand the
            // same one to all consumers.
            _container.RegisterType<PrintViewModel, PrintViewModel>(new ContainerControlledLifetimeManager());
            _container.RegisterType<PrintViewPresenter, PrintViewPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<PrintSettingView, PrintSettingView>();
            _container.RegisterType<PrintView, PrintView>();
            // Must come after the registrations above so the presenter's dependencies can be
            // resolved. The instance is kept as the container's singleton.
            _container.Resolve<PrintViewPresenter>();
        }

        #endregion
    }
}
