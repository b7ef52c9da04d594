/*
 * Supplies the shared header/footer print model with this report's print configuration and
 * employee selection. Both properties resolve their source from the Unity container on every read,
 * so they reflect whatever the named print collection and the presenter hold at that moment.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models
{
    public class HouteiJyugyoinbetsuHeaderFooterModel : HeaderFooterPrintModel
    {
        /// <summary>
        /// The registration name must match the ReportName used by HouteiJyugyoinbetsuPrintForm, or
        /// the cast yields null and reading Config fails.
        /// </summary>
        protected override HeaderFooterPrintConfig Config { get { return (localContainer.Resolve<IModelCollectionForPrint>("法定調書合計表内訳_従業員別#") as HouteiJyugyoinbetsuModelForPrintCollection).Config; } }

        protected override IEmployeeSelector EmployeeSelector { get { return localContainer.Resolve<HouteiJyugyoinbetsuPresenter>().ViewModelCollection.EmployeeSelector; } }

        public HouteiJyugyoinbetsuHeaderFooterModel(IUnityContainer container) : base(container) { }
    }
}
