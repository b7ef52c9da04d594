/*
 * Generic print-model collection for the breakdown report, built on SelectablePrintModel. The
 * constructor records how many printable models the source holds, so the source's Initialize must
 * fill ModelForPrintEnum first. The preview and print data-source overrides pass straight through
 * to the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models
{
    /// <summary>
    /// 印刷のモデルの集まり
    /// </summary>
    public class HouteiJyugyoinbetsuPrintModelCollection<T>
        : SelectablePrintModel<T>
    {
        /// <summary>
        /// 印刷のコレクション情報を初期化する
        /// </summary>
        public HouteiJyugyoinbetsuPrintModelCollection(HouteiJyugyoinbetsuModelForPrintCollection sourceCollection, IFlexiblePrintPage page, PageControlModel pageModel, HeaderFooterModel hfModel)
            : base(page, pageModel, hfModel)
        {
            // Count walks the whole sequence, and it throws if ModelForPrintEnum is still null.
            _totalModelCount = sourceCollection.ModelForPrintEnum.Count<IModelForPrint>();
        }

        protected override IEnumerable<M> GetDataSourceForPreview<M>(System.Collections.Generic.List<M> source)
        {
            return base.GetDataSourceForPreview(source);
        }

        protected override IEnumerable<M> GetDataSourceForPrint<M>(System.Collections.Generic.List<M> source)
        {
            return base.GetDataSourceForPrint(source);
        }
    }
}
