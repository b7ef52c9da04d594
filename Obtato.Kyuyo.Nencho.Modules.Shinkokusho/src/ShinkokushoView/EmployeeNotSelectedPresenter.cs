using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView
{
    /// <summary>
    /// Presenter of the "no employee selected" view (NenchoCommands shows it with no employee).
    /// </summary>
    public class EmployeeNotSelectedPresenter : KyuyoPresenterBase<EmployeeModel, IEmployeeNotSelectedView>
    {
        public EmployeeNotSelectedPresenter(IRegionManager regionManager, IEventAggregator eventAggregator)
            : base("ShinkokushoReportRegion", "EmployeeNotSelectedView", regionManager, eventAggregator)
        {
        }

        public override void Initialize()
        {
        }

        public override void Load()
        {
        }
    }
}
