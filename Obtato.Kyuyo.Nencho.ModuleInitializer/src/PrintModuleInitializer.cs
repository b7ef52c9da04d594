/*
 * Initializes GensenChoshuboModule once: the constructor subscribes to
 * PrintModuleInitializingEvent, and the first publish resolves the module from Unity, calls
 * Initialize, and sets the inherited flag.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo;
using Obtato.Kyuyo.Nencho.BizService.Events;


namespace Obtato.Kyuyo.Nencho.ModuleInitializer
{
    public class PrintModuleInitializer : ModuleInitializerBase
    {
        public PrintModuleInitializer(IUnityContainer container, IEventAggregator eventAggregator) :
            base(container, eventAggregator)
        {
            EventAggregator.GetEvent<PrintModuleInitializingEvent>().Subscribe(PrintModuleInitializingHandler);
        }

        private void PrintModuleInitializingHandler(int dummy)
        {
            if (this.IsInitialized)
            {
                return;
            }
            // イベントが発行されても一度だけ実行する
            if (!this.IsInitialized)
            {
                Logger.Instance.Info("印刷帳票モジュール初期化【開始】");

                Container.Resolve<GensenChoshuboModule>().Initialize();

                // The flag is set after Initialize returns, so the end log line and the early
                // return on later publishes both mean the module finished without throwing.
                this.InitializeCompleted();
                Logger.Instance.Info("印刷帳票モジュール初期化【終了】");
            }
        }
    }
}
