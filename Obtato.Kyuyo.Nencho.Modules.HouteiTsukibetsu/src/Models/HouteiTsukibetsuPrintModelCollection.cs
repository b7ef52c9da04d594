/*
 * Selectable print model for the monthly breakdown. It hands the page, paging and header/footer
 * parts to its base and records how many rows the source collection holds.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuPrintModelCollection<T> :
        SelectablePrintModel<T> {

        public HouteiTsukibetsuPrintModelCollection(
            HouteiTsukibetsuModelForPrintCollection sourceCollection,
            IFlexiblePrintPage page,
            PageControlModel pageModel,
            HeaderFooterModel hfModel)
            : base(page, pageModel, hfModel) {


            // The count is taken once here, so the source must already be initialized; rows
            // changed later are not reflected.
            this._totalModelCount = sourceCollection.ModelForPrintEnum.Count();
        }

        protected override IEnumerable<M> GetDataSourceForPreview<M>(List<M> source) {
            return base.GetDataSourceForPreview(source);
        }

        protected override IEnumerable<M> GetDataSourceForPrint<M>(List<M> source) {
            return base.GetDataSourceForPrint(source);
        }
    }
}
