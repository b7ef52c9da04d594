/*
 * Initializes the print-frame module once: the constructor subscribes to
 * PrintFrameModuleInitializingEvent, and the handler resolves PrintFrameModule from the container
 * and calls Initialize on the first publish that finds the flag unset.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.ModuleInitializer
{
    public class PrintFrameModuleInitializer : ModuleInitializerBase
    {
        public PrintFrameModuleInitializer(IUnityContainer container, IEventAggregator eventAggregator) :
            base(container, eventAggregator)
        {
            EventAggregator.GetEvent<PrintFrameModuleInitializingEvent>().Subscribe(PrintFrameModuleInitializingEventHandler);
        }

        private static object SyncRootInitialize = new object();

        private void PrintFrameModuleInitializingEventHandler(int dummy)
        {
            if (this.IsInitialized)
            {
                return;
            }
            // The first check skips the lock once setup is done; the second, under the lock, stops
            // a concurrent caller from repeating the setup.
            lock (SyncRootInitialize)
            {
                if (!this.IsInitialized)
                {
                    Logger.Instance.Info("印刷モジュール初期化【開始】");

                    Container.Resolve<PrintFrameModule>().Initialize();

                    this.InitializeCompleted();
                    Logger.Instance.Info("印刷モジュール初期化【終了】");
                }
            }
        }
    }
}
