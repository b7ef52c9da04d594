/*
 * Placeholder row that starts out marked for printing.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class NullGridViewModel : GridViewModelBase
    {
        public NullGridViewModel(IModelForPrint modelForPrint, IUnityContainer container)
            :base(modelForPrint,container)
        {
            // The aggregator is already resolved here, so each of these writes publishes
            // EmployeePrintFlagChangedEvent.
            印刷対象である = true;
            印刷対象でない = false;
        }
    }
}
