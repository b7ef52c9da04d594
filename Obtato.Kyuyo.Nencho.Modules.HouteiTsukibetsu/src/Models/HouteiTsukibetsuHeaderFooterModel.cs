/*
 * Header and footer model for the monthly breakdown print. On each access, its config is taken
 * from the print collection resolved by name from the container, so both use that collection's
 * settings.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuHeaderFooterModel : HeaderFooterPrintModel {

        protected override HeaderFooterPrintConfig Config { get { return (localContainer.Resolve<IModelCollectionForPrint>("法定調書合計表内訳_月別#") as HouteiTsukibetsuModelForPrintCollection).Config; } }

        public HouteiTsukibetsuHeaderFooterModel(IUnityContainer container) : base(container) { }
    }
}
