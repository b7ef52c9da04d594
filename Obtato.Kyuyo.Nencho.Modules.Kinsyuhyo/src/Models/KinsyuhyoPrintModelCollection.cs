/*
 * Wraps a KinsyuhyoModelCollection for the selectable print frame, taking the total row count from
 * the source; the preview and print data-source overrides simply defer to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
    public class KinsyuhyoPrintModelCollection<T> : SelectablePrintModel<T> where T : class
    {
        private KinsyuhyoModelCollection baseModelCollection;
        public KinsyuhyoPrintModelCollection(KinsyuhyoModelCollection sourceCollection, IFlexiblePrintPage page, PageControlModel controlModel, HeaderFooterModel hfModel)
            : base(page, controlModel, hfModel)
        {
            this.baseModelCollection = sourceCollection;
            // Counted once, so the source must already be initialized; rows it gains later are not
            // reflected in the count.
            this._totalModelCount = baseModelCollection.ModelForPrintEnum.Count();
        }

        protected override IEnumerable<M> GetDataSourceForPreview<M>(List<M> source)
        {
            return base.GetDataSourceForPreview<M>(source);
        }

        protected override IEnumerable<M> GetDataSourceForPrint<M>(List<M> source)
        {
            return base.GetDataSourceForPrint<M>(source);
        }
    }
}
