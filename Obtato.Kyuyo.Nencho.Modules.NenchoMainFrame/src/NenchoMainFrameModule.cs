/*
 * Builds the main frame screens: Initialize first registers the frame, quick access bar,
 * navigation and navigation detail views, their presenters and NaviViewModel in the Unity
 * container, then resolves one view per interface and adds each to its named region. Registration
 * has to come first, because the resolves depend on the interface-to-class mappings it creates.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.QuickAccessBarView;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame
{
    public class NenchoMainFrameModule : IModule
    {
        /// <summary>
        /// Both dependencies arrive through the constructor and are used only during Initialize.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public NenchoMainFrameModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        public void Initialize()
        {
            RegisterModelsAndPresentersAndViews();

            // Each string key must match a region name the shell has already defined; the views
            // are resolved here, after registration, so they come back as the registered concrete
            // classes.
            _regionManager.Regions["MainRegion"].Add(_container.Resolve<INenchoMainFrameView>());
            _regionManager.Regions["QuickAccessBarRegion"].Add(_container.Resolve<IQuickAccessBarView>());
            _regionManager.Regions["NenchoNaviRegion"].Add(_container.Resolve<INenchoNaviView>());
            _regionManager.Regions["NenchoNaviDetailRegion"].Add(_container.Resolve<INenchoNaviDetailView>());
        }

        protected void RegisterModelsAndPresentersAndViews()
        {
            // ContainerControlledLifetimeManager makes every registration here a singleton for
            // this container, so repeated resolves of a type return one shared instance rather
            // than new ones.
            _container.RegisterType<NaviViewModel, NaviViewModel>(new ContainerControlledLifetimeManager());

            _container.RegisterType<NenchoMainFramePresenter, NenchoMainFramePresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<INenchoMainFrameView, NenchoMainFrameView.NenchoMainFrameView>(new ContainerControlledLifetimeManager());

            // The view interfaces map to same-named classes in nested namespaces, hence the
            // qualified names on the right.
            _container.RegisterType<IQuickAccessBarView, QuickAccessBarView.QuickAccessBarView>(new ContainerControlledLifetimeManager());
            _container.RegisterType<QuickAccessBarPresenter, QuickAccessBarPresenter>(new ContainerControlledLifetimeManager());

            _container.RegisterType<NenchoNaviPresenter, NenchoNaviPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<INenchoNaviView, NenchoNaviView.NenchoNaviView>(new ContainerControlledLifetimeManager());

            _container.RegisterType<NenchoNaviDetailPresenter, NenchoNaviDetailPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<INenchoNaviDetailView, NenchoNaviDetailView>(new ContainerControlledLifetimeManager());
        }
    }
}
