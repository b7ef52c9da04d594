/*
 * Runs the employee module's setup once, on the first publish of EmployeeModuleInitializingEvent:
 * the constructor subscribes, and the handler resolves EmployeeModule from the Unity container,
 * calls Initialize, then sets the base-class flag so later publishes return early.
 */
using System;
using System.Windows;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.Employee;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.ModuleInitializer
{
    public class EmployeeModuleInitializer : ModuleInitializerBase
    {
        public EmployeeModuleInitializer(IUnityContainer container, IEventAggregator eventAggregator) :
            base(container, eventAggregator)
        {
            EventAggregator.GetEvent<EmployeeModuleInitializingEvent>().Subscribe(InitializingEventHandler);
        }

        private static object SyncRootInitialize = new object();
        private void InitializingEventHandler(int dummy)
        {
            if (this.IsInitialized)
            {
                return;
            }
            // The flag is checked again under the lock so two concurrent publishes cannot both
            // initialize; if Initialize throws, the flag stays unset and the next publish retries.
            lock (SyncRootInitialize)
            {
                if (!this.IsInitialized)
                {
                    Logger.Instance.Info("従業員モジュール初期化【開始】");

                    Container.Resolve<EmployeeModule>().Initialize();

                    this.InitializeCompleted();
                    Logger.Instance.Info("従業員モジュール初期化【終了】");
                }
            }
        }

    }
}
