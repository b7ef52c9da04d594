/*
 * Supplies the pages for a list report to the print framework. Each request builds a new page and
 * applies the current printer ticket's page size, scale and offset to it. It then binds a print
 * model collection resolved from the Unity container and yields the page's repeat-page element.
 * The actual print path also copies the chosen page range to the output device. currentRecordNum
 * is kept across requests, so the page-number data is rebuilt only when the number of rows per
 * page changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print;
using Microsoft.Practices.Unity;
using System.Printing;
using Obtato.CommonApp.Print.OutputDevice;
using System.Windows.Media.Effects;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm {
    public class MynumberIchiranPrintForm : IPrintForm {
        /// <summary>
        /// Container used on every request to resolve PrintViewPresenter, the model collections and
        /// HeaderFooterModel.
        /// </summary>
        protected readonly IUnityContainer _container;

        public MynumberIchiranPrintForm(IUnityContainer container) {
            this._container = container;
        }

        /// <summary>
        /// Starts at 0, so the first request resets the page-number data unless its displayable
        /// count is also 0.
        /// </summary>
        private int currentRecordNum;

        #region プロパティ群

        /// <summary>
        /// 帳票名を返却します。
        /// </summary>
        public string ReportName {
            // The same string is used in SetDataContext as the registration name for resolving
            // HeaderFooterModel.
            get { return "マイナンバー一覧"; }
        }

        /// <summary>
        /// 諸表種別を返却します。
        /// </summary>
        public string FormName {
            get { return "マイナンバー一覧"; }
        }

        /// <summary>
        /// テスト印字に対応しているかどうかを返却します。
        /// </summary>
        public bool CanTestPrint {
            get { return false; }
        }

        /// <summary>
        /// ジョブ分割印刷に対応しているかどうかを返却します。
        /// </summary>
        public bool CanSeparateJobs {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Must run before SetDataContext, because the displayable-row count computed there reads
        /// the PaperStretch scale and page size set here.
        /// </summary>
        private void ApplyPrintTicket(KyuyoPrintRepeatPageEx page) {
            var printViewPresenter = this._container.Resolve<PrintViewPresenter>();
            System.Printing.PrintTicket printTicket = 
                printViewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;

            MynumberIchiran.Utility.PrintPageUtility.SetPageSize(printTicket, page);


            // Uses one scale value for both axes, so the page is scaled uniformly.
            page.PaperStretchHeight = printViewPresenter.ScaleControl.Scale;
            page.PaperStretchWidth = printViewPresenter.ScaleControl.Scale;

            double offsetX = printViewPresenter.OffsetControl.OffsetX;
            double offsetY = printViewPresenter.OffsetControl.OffsetY;
            page.PaperOffset = new Point(offsetX, offsetY);

            // Sets a static header width that every KyuyoPrintHeader shares. It is the media width
            // minus 80, so a width of 794 gives 714.
            KyuyoPrintHeader.HeaderWidth = 
                MynumberIchiran.Utility.PrintPageUtility.GetPageMediaSize(printTicket, page.PaperSize).Width - 80;
        }

        private void SetDataContext(MynumberIchiranPage page) {
            // Resolves the collection by its registration name and casts it directly. The print
            // model below wraps it together with the page and the presenter's page-control model.
            MynumberIchiranModelCollection model = (MynumberIchiranModelCollection)this._container.Resolve<IModelCollectionForPrint>("マイナンバー一覧");
            var printViewPresenter = this._container.Resolve<PrintViewPresenter>();

            HeaderFooterModel hfModel = this._container.Resolve<HeaderFooterModel>(this.ReportName);
            MynumberIchiranPrintModelCollection<IModelForPrint> printModel = new MynumberIchiranPrintModelCollection<IModelForPrint>(model, page, printViewPresenter.PageControlModel, hfModel);
            // The page-number reset happens before Update loads the current rows into the print
            // model.
            this.InitializePageNoForChangingRecordNum(page, printModel);
            printModel.Update(model.ModelForPrintEnum.ToList());
            // The model is assigned as DataContext only after it has been filled. The header's
            // static HeaderFooterModel is then set to the same instance used to build it.
            page.DataContext = printModel;

            KyuyoPrintHeader.HeaderFooterModel = hfModel;
        }

        private void InitializePageNoForChangingRecordNum(MynumberIchiranPage page, MynumberIchiranPrintModelCollection<IModelForPrint> printModel) {
            // GetDisplayableRecordCount finds the page's grid if it has not been found yet, so it
            // can be called before any pages are laid out.
            int recordNum = page.PrintPageData.GetDisplayableRecordCount();
            if (this.currentRecordNum != recordNum) {
                // レコードが変わるなら、ページ番号の情報を全部最初から作りなおす
                printModel.InitializePageControl();
                this.currentRecordNum = recordNum;
            }
        }

        /// <summary>
        /// 画面印刷時の、内容を表すビジュアルを返却します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview() {
            // Because this method is an iterator, nothing is built until the caller enumerates it,
            // and each enumeration creates a new page.
            var page = new MynumberIchiranPage();
            page.CreatesAsPreview = true;
            this.ApplyPrintTicket(page.PrintPageData);
            this.SetDataContext(page);
            yield return page.PrintPageData;
        }
 
        /// <summary>
        /// テスト印刷時の、内容を表すビジュアルを返却します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview) {
            // isPreview is not read, so test output always matches the preview path.
            return this.GetSourceVisualPreview();
        }

        /// <summary>
        /// 実印刷時の、内容を表すビジュアルを返却します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint() {
            var page = new MynumberIchiranPage();
            page.CreatesAsPreview = false;
            this.ApplyPrintTicket(page.PrintPageData);
            this.SetDataContext(page);
            // Copies the presenter's selected range list to the current writer, or sets null when
            // no range list exists. This happens during enumeration, before the page is yielded.
            var printViewPresenter = this._container.Resolve<PrintViewPresenter>();

            // selected
            printViewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo.Range = printViewPresenter.RangeControl.RangeList == null ? null : printViewPresenter.RangeControl.RangeList.ToList();
            yield return page.PrintPageData;
        }

        #region IPrintForm メンバ


        /// <summary>
        /// 印刷画面表示時の処理を行います。
        /// </summary>
        public void OnShow() {
        }

        /// <summary>
        /// 印刷画面を閉じたときの処理を行います。
        /// 
        /// この処理は、画面表示OKボタンで閉じた場合は呼ばれず、
        /// 印刷実行中止などのときに呼ばれます。印刷実行時は呼ばれません
        /// </summary>
        public void OnClosed() {
        }

        #endregion

    }
}
