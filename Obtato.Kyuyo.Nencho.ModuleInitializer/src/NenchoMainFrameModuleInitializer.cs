/*
 * Uses the same once-only pattern as the other initializers for the main-frame module: the
 * constructor subscribes to NenchoMainFrameModuleInitializingEvent, and the first publish resolves
 * NenchoMainFrameModule from Unity and initializes it.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.ModuleInitializer
{
    public class NenchoMainFrameModuleInitializer : ModuleInitializerBase
    {
        public NenchoMainFrameModuleInitializer(IUnityContainer container, IEventAggregator eventAggregator) :
            base(container, eventAggregator)
        {
            EventAggregator.GetEvent<NenchoMainFrameModuleInitializingEvent>().Subscribe(NenchoMainFrameModuleInitializingEventHandler);
        }

        /// <summary>
        /// Static, so every instance of this class shares one lock, while IsInitialized belongs to
        /// each instance.
        /// </summary>
        private static object SyncRootInitialize = new object();

        private void NenchoMainFrameModuleInitializingEventHandler(int dummy)
        {
            // イベントが発行されても一度だけ実行する
            if (this.IsInitialized)
            {
                return;
            }
            lock (SyncRootInitialize)
            {
                if (!this.IsInitialized)
                {
                    Logger.Instance.Info("年調メインフレームモジュール初期化【開始】");
                    
                    Container.Resolve<NenchoMainFrameModule>().Initialize();

                    // The flag is set only after Initialize returns, so an exception leaves it
                    // false and a later publish retries the step.
                    this.InitializeCompleted();
                    Logger.Instance.Info("年調メインフレームモジュール初期化【終了】");
                }
            }
        }
    }
}
