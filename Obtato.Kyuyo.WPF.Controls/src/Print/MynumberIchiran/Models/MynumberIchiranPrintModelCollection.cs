/*
 * Specializes SelectablePrintModel for the list print. It seeds the total record count from the
 * source collection, so page counts can be worked out before the first Update call. The preview
 * and print data hooks are kept as overrides that hand straight to the base logic.
 */
using System.Linq;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;
    using PageControlModel = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.PageControlModel;
    using System.Collections.Generic;

    [ComVisible(false)]
    public class MynumberIchiranPrintModelCollection<T> : SelectablePrintModel<T>
    {
        public MynumberIchiranPrintModelCollection(MynumberIchiranModelCollection sourceCollection, IFlexiblePrintPage page, PageControlModel pageModel, HeaderFooterModel hfModel)
            : base(page, pageModel, hfModel)
        {
            // Runs after the base constructor has set RecordNumPerPage, so GetMaxPageNumber or
            // InitializePageControl can give a correct page count from here on. Each later Update
            // replaces this count with the size of the list passed in.
            this._totalModelCount = sourceCollection.ModelForPrintEnum.Count();
        }

        /// <summary>
        /// Delegates only to the base paging: it takes the current page's slice and sets PageNo.
        /// </summary>
        protected override IEnumerable<M> GetDataSourceForPreview<M>(List<M> source)
        {
            return base.GetDataSourceForPreview<M>(source);
        }

        /// <summary>
        /// Delegates only to the base: it returns the whole list and resets PageNo to the offset.
        /// </summary>
        protected override IEnumerable<M> GetDataSourceForPrint<M>(System.Collections.Generic.List<M> source)
        {
            return base.GetDataSourceForPrint<M>(source);
        }


    }//end of class
}//end of namespace
