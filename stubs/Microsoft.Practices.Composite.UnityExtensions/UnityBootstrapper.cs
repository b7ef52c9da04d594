// Stand-in for Prism 2 (Microsoft.Practices.Composite.UnityExtensions): the bootstrapper that
// starts a composite application on a Unity container: it creates the container, registers the
// framework's services (logger, module catalog, event aggregator, region manager, module
// manager), creates the shell and gives it the region manager, then initializes the modules.
using System;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace Microsoft.Practices.Composite.UnityExtensions
{
    /// <summary>Starts an application; a derived class creates the shell.</summary>
    public abstract class UnityBootstrapper
    {
        private readonly ILoggerFacade _defaultLogger = new TextLogger();

        /// <summary>The container, once <see cref="Run"/> has created it.</summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>The logger of the application and the framework; a text logger on the console by default.</summary>
        protected virtual ILoggerFacade LoggerFacade
        {
            get { return _defaultLogger; }
        }

        /// <summary>
        /// Creates and configures the container, creates the shell (registering its regions) and
        /// initializes the modules, in that order.
        /// </summary>
        public void Run()
        {
            ILoggerFacade logger = LoggerFacade;
            if (logger == null)
            {
                throw new InvalidOperationException("The bootstrapper has no logger.");
            }

            logger.Log("Creating the Unity container", Category.Debug, Priority.Low);
            Container = CreateContainer();
            if (Container == null)
            {
                throw new InvalidOperationException("CreateContainer returned no container.");
            }

            logger.Log("Configuring the container", Category.Debug, Priority.Low);
            ConfigureContainer();

            logger.Log("Creating the shell", Category.Debug, Priority.Low);
            DependencyObject shell = CreateShell();
            if (shell != null)
            {
                RegionManager.SetRegionManager(shell, Container.Resolve<IRegionManager>());
                RegionManager.UpdateRegions();
            }

            logger.Log("Initializing the modules", Category.Debug, Priority.Low);
            InitializeModules();

            logger.Log("Bootstrapper sequence completed", Category.Debug, Priority.Low);
        }

        /// <summary>Creates the container.</summary>
        protected virtual IUnityContainer CreateContainer()
        {
            return new UnityContainer();
        }

        /// <summary>
        /// Registers the framework's services as single instances: the logger, the module catalog
        /// (from <see cref="GetModuleCatalog"/>), the event aggregator, the region manager, and the
        /// module manager, which creates modules through the container.
        /// </summary>
        protected virtual void ConfigureContainer()
        {
            ILoggerFacade logger = LoggerFacade;
            IModuleCatalog moduleCatalog = GetModuleCatalog();
            if (moduleCatalog == null)
            {
                throw new InvalidOperationException("GetModuleCatalog returned no module catalog.");
            }
            IModuleInitializer moduleInitializer = new ModuleInitializer(type => Container.Resolve(type), logger);

            Container.RegisterInstance<ILoggerFacade>(logger);
            Container.RegisterInstance<IModuleCatalog>(moduleCatalog);
            // A mapping with a container-controlled lifetime, as Prism 2 registers it: a resolve of
            // the EventAggregator class gives the same single instance as IEventAggregator.
            Container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            Container.RegisterInstance<IRegionManager>(new RegionManager());
            Container.RegisterInstance<IModuleInitializer>(moduleInitializer);
            Container.RegisterInstance<IModuleManager>(new ModuleManager(moduleInitializer, moduleCatalog, logger));
        }

        /// <summary>The catalog of the application's modules; an empty one by default.</summary>
        protected virtual IModuleCatalog GetModuleCatalog()
        {
            return new ModuleCatalog();
        }

        /// <summary>Creates the shell window.</summary>
        protected abstract DependencyObject CreateShell();

        /// <summary>Initializes the modules that are to start with the application.</summary>
        protected virtual void InitializeModules()
        {
            Container.Resolve<IModuleManager>().Run();
        }
    }
}
