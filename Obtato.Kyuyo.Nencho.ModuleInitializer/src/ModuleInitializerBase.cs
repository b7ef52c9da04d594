/*
 * Holds the container and event aggregator that a derived initializer uses, plus a per-instance
 * flag that starts false and is set only through InitializeCompleted, so handlers can skip
 * repeated setup.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kyuyo.Nencho.ModuleInitializer
{
    public abstract class ModuleInitializerBase
    {
        protected IUnityContainer Container { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }

        protected bool IsInitialized { get; private set; }

        public ModuleInitializerBase(IUnityContainer container, IEventAggregator eventAggregator)
        {
            this.Container = container;
            this.EventAggregator = eventAggregator;
        }

        protected void InitializeCompleted()
        {
            this.IsInitialized = true;
        }
    }
}
