/*
 * Builds the pages for this report's preview and printing from the shared print view's settings.
 * CreatePageData makes a new page and applies the ticket's A4 page size, the scale, the offset,
 * and the header width and page number. It then wraps the presenter's view model in a
 * NenchoMeisaiIchiranPrintViewModel and binds it to the page's grid. The preview and print methods
 * are iterators that each yield one PrintPage, and printing also copies the selected page range
 * onto the output device. The displayable record count from the previous build is kept between
 * builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Controls;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    public class NenchoMeisaiIchiranPrintForm : IPrintForm
    {
        #region フィールド ==============================

        private IUnityContainer _container;
        /// <summary>
        /// Shared by all instances; the module assigns it during registration, and InitializeHeader
        /// and CreatePageData read it.
        /// </summary>
        private static NenchoMeisaiIchiranHeaderModel headerModel;
        /// <summary>
        /// Record count seen at the previous page build. It starts at 0, so the first build with
        /// any displayable records always resets the page control.
        /// </summary>
        private int currentRecordNum;

        #endregion
        /// =======================================================

        #region コンストラクタ ==========================

        public NenchoMeisaiIchiranPrintForm(IUnityContainer container)
        {
            this._container = container;
        }

        #endregion
        /// =======================================================

        #region IPrintForm メンバ

        public string ReportName
        {
            get { return NenchoMeisaiIchiranModule.ReportName; }
        }

        public string FormName
        {
            get { return "年調明細一覧(普通紙)"; }
        }

        /// <summary>
        /// All four capability flags are fixed at false for this form.
        /// </summary>
        public bool CanTestPrint
        {
            get { return false; }
        }

        public bool CanPrintMynumber
        {
            get { return false; }
        }

        public bool CanPrintIgnoreMynumber
        {
            get { return false; }
        }

        public bool CanSeparateJobs
        {
            get { return false; }
        }

        // 印刷画面のヘッダデータを設定／取得する。
        public static NenchoMeisaiIchiranHeaderModel HeaderModel
        {
            get { return headerModel; }
            set { headerModel = value; }
        }
        #endregion

        #region プライベート メソッド =====================

        /// <summary>
        /// プリントチケットの設定を印刷画面に適用する
        /// </summary>        
        private void ApplyPrintTicket(NenchoMeisaiIchiranPage page)
        {
            var printViewPresenter = _container.Resolve<PrintViewPresenter>();

            var ticket = printViewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;
            KyuyoPrintScaleControl scaleControl = printViewPresenter.ScaleControl;

            // The single scale value stretches width and height alike, which keeps the page's
            // proportions.
            page.PrintPageData.PaperStretchWidth = scaleControl.Scale;
            page.PrintPageData.PaperStretchHeight = scaleControl.Scale;

            PrintPageUtility.SetPageSize(ticket, page.PrintPageData, PaperSize.A4);
        }

        /// <summary>
        /// オフセットの設定を印刷画面に適用する
        /// </summary>        
        private void ApplyOffset(PrintPage page)
        {
            var printViewPresenter = _container.Resolve<PrintViewPresenter>();
            double offsetX = printViewPresenter.OffsetControl.OffsetX;
            double offsetY = printViewPresenter.OffsetControl.OffsetY;

            (page as KyuyoPrintRepeatPageEx).PaperOffset = new System.Windows.Point(offsetX, offsetY);
        }

        /// <summary>
        /// 印刷画面のヘッダを初期化する
        /// </summary>
        private void InitializeHeader(Size pageMediaSize, PrintPage page)
        {
            // 画面サイズに合わせてヘッダ幅を調整
            NenchoMeisaiIchiranHeader.HeaderWidth = pageMediaSize.Width - 80d;

            // ページ番号を設定
            page.PageNo = headerModel.PageNoOffset;

            // HeaderWidth above is the media width minus 80, so a width of 800 gives 720. The
            // header's static HeaderModel is only filled when it is still null, so later builds
            // keep the object already there.
            if (NenchoMeisaiIchiranHeader.HeaderModel == null)
            {
                NenchoMeisaiIchiranHeader.HeaderModel = headerModel;
            }
        }

        /// <summary>
        /// 印刷するページの内容を作成する
        /// </summary>
        /// <param name="isPreview">印刷プレビューを作成するかを指定するブール値</param>
        /// <returns>印刷するページの内容</returns>
        private NenchoMeisaiIchiranPage CreatePageData(bool isPreview)
        {
            NenchoMeisaiIchiranPage page = new NenchoMeisaiIchiranPage();

            // The ticket, scale and offset are applied before anything else reads the page's size
            // data.
            this.ApplyPrintTicket(page);
            this.ApplyOffset(page.PrintPageData);

            var printViewPresenter = _container.Resolve<PrintViewPresenter>();

            PrintTicket ticket = printViewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;
            this.InitializeHeader(PrintPageUtility.GetPageMediaSize(ticket, page.PrintPageData.PaperSize), page.PrintPageData);
            
            // The presenter is a container singleton, so every page that is built binds to the
            // same view model.
            var presenter = _container.Resolve<NenchoMeisaiIchiranPresenter>();
            page.DataGrid.Presenter = presenter;
            page.CreatesAsPreview = isPreview;

            var printModel = new NenchoMeisaiIchiranPrintViewModel<NenchoMeisaiIchiranModel>(
                presenter.NenchoMeisaiIchiranViewModel,
                page,
                printViewPresenter.PageControlModel,
                headerModel);

            // 表示件数にあわせてページ番号をセットしなおす
            this.InitializePageNoForChangingRecordNum(page, printModel);

            // CreateDataSource runs after the possible page-control reset above, and binding to
            // the grid comes last, once the data source exists.
            printModel.CreateDataSource();
            page.DataGrid.BindData(printModel);

            return page;
        }

        /// <summary>
        /// 表示件数に応じてページ番号をセットしなおす
        /// </summary>       
        private void InitializePageNoForChangingRecordNum(
            NenchoMeisaiIchiranPage page,
            NenchoMeisaiIchiranPrintViewModel<NenchoMeisaiIchiranModel> printModel)
        {
            // Example: builds with 20, 20 and then 25 displayable records reset the page control
            // on the first and third builds only.
            int currentRecordNum = page.PrintPageData.GetDisplayableRecordCount();

            // 前回印刷時の件数から変わっていたらセットしなおす
            if (this.currentRecordNum != currentRecordNum)
            {
                printModel.InitializePageControl();
                this.currentRecordNum = currentRecordNum;
            }
        }

        /// <summary>
        /// 印刷の範囲を印刷画面に適用する
        /// </summary>
        private void ApplyPrintingRange()
        {
            var printViewPresenter = _container.Resolve<PrintViewPresenter>();
            var outputDeviceInfo = printViewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo;
            var selectedRange = printViewPresenter.RangeControl.RangeList;
            // Either a ToList copy of the selected page numbers, or null when RangeControl has no
            // list.
            outputDeviceInfo.Range =
                selectedRange != null ?
                    printViewPresenter.RangeControl.RangeList.ToList<int>() :
                    null;
        }
        #endregion

        #region IPrintForm メンバ

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // This is an iterator body, so the page is only built when the caller starts
            // enumerating, and each enumeration builds a new page.
            var page = this.CreatePageData(true);
            yield return page.PrintPageData;
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // Test printing is not offered here, so this returns an empty list.
            return new List<PrintPage>();
        }

        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            var page = this.CreatePageData(false);
            // The range is set on the output device after the page is built and before the page is
            // handed to the caller.
            this.ApplyPrintingRange();
            yield return page.PrintPageData;
        }

        public void OnShow()
        {
        }

        public void OnClosed()
        {
        }
        #endregion
    }
}
