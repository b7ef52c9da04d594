/*
 * Supplies the print forms for the 配偶者控除等申告書# report through IPrintForm. Each GetSourceVisual
 * method builds one HaigushaKojoPrintPage for the subclass's FormName, sets its DataContext,
 * applies the print settings and yields that single page. Preview and print use a model collection
 * resolved from the container, while the test print uses fixed values. The two subclasses differ
 * only by FormName, except that HaigushaKojoNormalPrintForm also sets the page size on the ticket.
 * The container must resolve PrintViewPresenter for every method, and the named model collection
 * for preview and print.
 */
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Models.FixedValueModel;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.PrintForm
{
	public abstract class HaigushaKojoPrintFormBase : IPrintForm
	{
        /// <summary>
        /// Nothing is cached: PrintViewPresenter and the model collection are resolved again on
        /// every call.
        /// </summary>
        protected readonly IUnityContainer _container;

        #region IPrintForm プロパティ群
        public string ReportName
        {
            // Same text as the name used to resolve IModelCollectionForPrint in
            // GetSourceVisualPreview and GetSourceVisualPrint.
            get { return "配偶者控除等申告書#"; }
        }

        /// <summary>
        /// Passed to HaigushaKojoPrintPage; "官庁指定用紙(専用紙)" makes that page collapse its form layer
        /// when not previewing.
        /// </summary>
        public abstract string FormName
        {
            get;
        }

        public bool CanTestPrint
        {
            get { return true; }
        }

        public bool CanPrintMynumber
        {
            get { return false; }
        }

        public bool CanPrintIgnoreMynumber
        {
            get { return true; }
        }

        public bool CanSeparateJobs
        {
            get { return true; }
        }
        #endregion

        #region コンストラクタ
        public HaigushaKojoPrintFormBase(IUnityContainer container)
        {
            this._container = container;
        }
        #endregion

        #region IPrintForm メソッド群
        private HaigushaKojoPrintPage CreatePrintPage(bool isPreview)
        {
            return new HaigushaKojoPrintPage(this.FormName, isPreview);
        }

        /// <summary>
        /// PrintPageに印刷用の設定を適用する
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        protected virtual PrintTicket ApplyPrintTicket(PrintPage page)
        {
            PrintViewPresenter printViewPresenter = _container.Resolve<PrintViewPresenter>();

            // The direct cast throws if PrinterControl is not a PrintControlBase, whereas "as"
            // yields null when InternalObject is not a PrintTicket, in which case orientation is
            // skipped and null is returned.
            PrintTicket ticket = ((PrintControlBase)printViewPresenter.PrinterControl).CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;
            if (ticket != null)
            {
                //印刷の向きを横にする
                ticket.PageOrientation = PageOrientation.Landscape;
            }

            //プリント領域内のみを印刷する設定
            page.PaperStretchWidth = printViewPresenter.ScaleControl.Scale;
            // Both axes take the same scale, so the page keeps its proportions.
            page.PaperStretchHeight = printViewPresenter.ScaleControl.Scale;
            page.PaperSize = PaperSize.Other;

            // The GetSourceVisual methods discard this result; it is returned so overrides such as
            // HaigushaKojoNormalPrintForm can keep working on the ticket.
            return ticket;
        }

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // As an iterator, nothing here runs until the caller enumerates; each enumeration
            // builds a fresh page and yields exactly one.
            var page = this.CreatePrintPage(true);

            page.DataContext = _container.Resolve<IModelCollectionForPrint>("配偶者控除等申告書#");
            this.ApplyPrintTicket(page.PrintPage);
            yield return page.PrintPage;
        }

        /// <summary>
        /// 印刷テスト
        /// </summary>
        /// <param name="isPreview"></param>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var page = this.CreatePrintPage(isPreview);

            // The test print needs no container model; it fills the page from the fixed-value
            // collection instead.
            page.DataContext = new HaigushaKojoFixedValueModelCollection();
            this.ApplyPrintTicket(page.PrintPage);
            yield return page.PrintPage;
        }

        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            var page = this.CreatePrintPage(false);

            page.DataContext = _container.Resolve<IModelCollectionForPrint>("配偶者控除等申告書#");
            this.ApplyPrintTicket(page.PrintPage);
            yield return page.PrintPage;
        }

        public void OnShow()
        {
            PrintViewPresenter printView = this._container.Resolve<PrintViewPresenter>();

            //マイナンバーを印刷しないの初期値はFalseに
            printView.ViewModel.IgnoreMynumber = false;

        }

        public void OnClosed()
        {

        }
        #endregion
    }

    public class HaigushaKojoKanchoPrintForm : HaigushaKojoPrintFormBase
    {
        #region IPrintForm プロパティ群
        public override string FormName
        {
            get { return "官庁指定用紙(専用紙)"; }
        }
        #endregion

        #region コンストラクタ
        public HaigushaKojoKanchoPrintForm(IUnityContainer container) : base(container)
        {

        }
        #endregion
    }

    public class HaigushaKojoNormalPrintForm : HaigushaKojoPrintFormBase
    {
        #region IPrintForm プロパティ群
        public override string FormName
        {
            get { return "官庁指定タイプ(普通紙)"; }
        }
        #endregion

        #region コンストラクタ
        public HaigushaKojoNormalPrintForm(IUnityContainer container) : base(container)
        {

        }
        #endregion

        #region IPrintForm メソッド群
        protected override PrintTicket ApplyPrintTicket(PrintPage page)
        {
            // The base runs first, so orientation and paper stretch are already set before the
            // page size is applied; ticket may be null here.
            PrintTicket ticket = base.ApplyPrintTicket(page);

            PrintPageUtility.SetPageSize(ticket, page, PaperSize.Other);

            return ticket;
        }
        #endregion
    }
}
