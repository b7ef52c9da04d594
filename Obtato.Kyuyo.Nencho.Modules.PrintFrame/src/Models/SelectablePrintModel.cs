/*
 * Chooses which records go onto a flexible print page and keeps the pager and the printed page
 * number consistent with them. The constructor reads the records-per-page count from the page.
 * Update then takes either one page of records for preview or all records for printing. Both paths
 * store the record count and call SetPageNo, which writes the printed number and reinitializes the
 * pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using System.Printing;

using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class SelectablePrintModel<T>
    {
        #region フィールド
        protected PageControlModel _pageControlModel;
        protected int _totalModelCount;
        protected IFlexiblePrintPage _page;
        protected HeaderFooterModel _hfModel;

        protected IEnumerable<T> targetModelCollection;
        #endregion

        public IEnumerable<T> TargetModelCollection
        {
            get
            {
                return targetModelCollection;
            }
        }

        public SelectablePrintModel(IFlexiblePrintPage page, PageControlModel pageModel, HeaderFooterModel hfModel)
        {
            // All three collaborators are required; a null for any of them throws
            // ArgumentException.
            if (page == null || pageModel == null || hfModel == null)
            {
                throw new ArgumentException();
            }

            _page = page;
            _pageControlModel = pageModel;
            _hfModel = hfModel;
            _pageControlModel.RecordNumPerPage = _page.PrintPageData.GetDisplayableRecordCount();
        }

        /// <summary>
        /// The result is cast with as, so it becomes null when the element type M cannot be viewed
        /// as IEnumerable&lt;T&gt;.
        /// </summary>
        public void Update<M>(List<M> source)
        {
            if (_page.CreatesAsPreview)
            {
                targetModelCollection = (this.GetDataSourceForPreview(source) as IEnumerable<T>);
            }
            else
            {
                targetModelCollection = (this.GetDataSourceForPrint(source) as IEnumerable<T>);
            }
        }

        /// <summary>
        /// The record count is stored before SetPageNo, so the page maximum is computed from this
        /// source.
        /// </summary>
        protected virtual IEnumerable<M> GetDataSourceForPreview<M>(List<M> source)
        {
            //印刷ビューへの表示およびページ数算出用
            _totalModelCount = source.Count;

            //ページされているデータを取得
            int pageNo = _pageControlModel.CurrentPageNo;
            int recordNum = _pageControlModel.RecordNumPerPage;
            // Example: page 2 with 10 records per page skips 10 and takes records 11 to 20.
            int skipRecordCount = ((pageNo - 1) * recordNum);

            // Passes a zero-based offset, so with the default offset of 1, preview page 2 prints
            // as page 2.
            this.SetPageNo(pageNo - 1);

            return source.Skip(skipRecordCount).Take(recordNum);
        }

        protected virtual IEnumerable<M> GetDataSourceForPrint<M>(List<M> source)
        {
            //印刷ビューへの表示およびページ数算出用
            _totalModelCount = source.Count;
            // Printing starts numbering at the header/footer PageNoOffset.
            SetPageNo(0);

            return source;
        }

        /// <summary>
        /// The page's PrintPageData must be a PrintPage, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        protected void SetPageNo(int offsetPageNo)
        {
            ((PrintPage)_page.PrintPageData).PageNo = _hfModel.PageNoOffset + offsetPageNo;
            _pageControlModel.Initialize(GetMaxPageNumber());
        }

        /// <summary>
        /// Ceiling division: 25 records at 10 per page gives 2 with remainder 5, so 3 pages. A
        /// per-page count of 0 yields 0 pages.
        /// </summary>
        protected int GetMaxPageNumber()
        {
            int pageCount = 0;
            int remainder = 0;
            if (_pageControlModel.RecordNumPerPage != 0)
            {
                pageCount = _totalModelCount / _pageControlModel.RecordNumPerPage;
                remainder = _totalModelCount % _pageControlModel.RecordNumPerPage;
            }

            pageCount = (remainder == 0) ? pageCount : (pageCount + 1);
            return pageCount;
        }

        /// <summary>
        /// Uses the record count stored by the last Update, which is 0 before any Update.
        /// </summary>
        public void InitializePageControl()
        {
            _pageControlModel.Initialize(GetMaxPageNumber());
        }
    }
}
