/*
 * Serves as the shared print form for the company and employee information version of the
 * dependant deduction declaration, producing PrintPage visuals for the print frame. OnShow is
 * expected first: it decides whether the my-number print button appears and resets IgnoreMynumber.
 * Preview binds the single selected employee, test printing binds a fixed-value model, and
 * printing walks every printing model lazily. Each path builds a page titled with the subclass's
 * FormName, loads and binds the model, and applies the print ticket. Preview records a my-number
 * display log and printing records a my-number print log through KyuyoPrintUtil.
 */
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models.FixedValueModel;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Views;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// 【選定】扶養控除申告書（会社従業員情報 ＊官庁指定用紙（専用紙）＊官庁指定タイプ（普通紙）
    /// </summary>
    public abstract class FuyokojoCompanyEmployeeInfoPrintFormBase : IPrintForm
    {
        /// <summary>
        /// Assigned in OnShow with id 0 and used there only to decide whether the my-number print
        /// button is shown.
        /// </summary>
        protected MynumberIchiranContainerModel mynumberContainer;
        protected readonly IUnityContainer _container;
        /// <summary>
        /// Backs CanPrintMynumber; it stays false until OnShow runs.
        /// </summary>
        private bool IsDispPrintMynumberButton;

        public abstract string FormName { get; }

        public FuyokojoCompanyEmployeeInfoPrintFormBase(IUnityContainer container)
        {
            _container = container;
        }

        #region IPrintForm メンバ

        public string ReportName
        {
            get { return "扶養控除申告書_会社従業員情報#"; }
        }

        public bool CanTestPrint
        {
            get { return true; }
        }

        public bool CanPrintMynumber
        {
            get { return IsDispPrintMynumberButton; }
        }

        /// <summary>
        /// マイナンバーなしで印刷可能
        /// </summary>
        public bool CanPrintIgnoreMynumber
        {
            get { return true; }
        }

        public bool CanSeparateJobs
        {
            get { return true; }
        }

        /// <summary>
        /// 【扶養控除申告書（会社従業員情報）】プレビュー印刷view取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var pagelist = new List<PrintPage>();

            // Preview passes true to the page, while printing passes false and test printing
            // passes its caller's flag.
            var pageNenkinSeikyusho = CreatePrintPage(true); // 扶養控除申告書＊官庁＊専用用紙 はプレビュー用

            pagelist.Add(pageNenkinSeikyusho.PrintPage);
            // In preview the ticket is applied before the model is bound; the test and print paths
            // apply it after binding.
            ApplyPrintTicket(pageNenkinSeikyusho.PrintPage);

            var model = _container.GetSelectedModelForPrint<IEmployeeModelForPrint>() as FuyokojoCompanyEmployeeInfoModel;
            model.Load(model.EmployeeModel);
            pageNenkinSeikyusho.DataContext = model;
            pageNenkinSeikyusho.BindData(model);

            // マイナンバーを表示した時は、表示ログを記録する
            var presenter = _container.Resolve<PrintViewPresenter>();
            if (presenter.ViewModel.IsPrintMynumber
            )
            {
                // The display log is skipped when the same employee was the last one logged. For
                // example, previewing employee 10 twice logs once, switching to 11 logs again, and
                // returning to 10 logs again because only the last id is kept.
                if (model.Id != presenter.PrevShowLogEntriedEmployeeId
                    && model.BindData.IsEntriedMynumberForPrint
                )
                {
                    KyuyoPrintUtil.EntryMynumberShowLog(
                        _container
                        , presenter.ViewModel.FormTitle
                        , model);

                    presenter.PrevShowLogEntriedEmployeeId = model.Id;
                }
            }

            return pagelist;
        }

        /// <summary>
        /// 【扶養控除申告書（会社従業員情報）】テスト印刷view取得
        /// </summary>
        /// <param name="isPreview"></param>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var pageNenkinSeikyusho = CreatePrintPage(isPreview);
            // Test printing always uses the fixed-value model resolved from the container rather
            // than a real employee, and yields exactly one page.
            var model = _container.Resolve<FuyokojoCompanyEmployeeInfoModelFixedValueModel>();
            model.Load(model.EmployeeModel);
            pageNenkinSeikyusho.DataContext = model;
            pageNenkinSeikyusho.BindData(model);

            // プレビュー印刷 と テスト印刷の印刷物サイズ変更は現状ここ
            ApplyPrintTicket(pageNenkinSeikyusho.PrintPage);

            yield return pageNenkinSeikyusho.PrintPage;
        }

        /// <summary>
        /// 【扶養控除申告書（会社従業員情報）】印刷時 view取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // The method is an iterator, so each employee is loaded and bound only when the print
            // frame asks for the next page.
            foreach (var printingModel in _container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>())
            {
                var model = printingModel as FuyokojoCompanyEmployeeInfoModel;
                // Models of any other type are skipped and produce no page.
                if (model == null)
                {
                    continue;
                }

                var pageNenkinSeikyusho = CreatePrintPage(false);
                model.Load(model.EmployeeModel);
                pageNenkinSeikyusho.DataContext = model;
                pageNenkinSeikyusho.BindData(model);

                // プレビュー印刷 と テスト印刷の印刷物サイズ変更は現状ここ
                ApplyPrintTicket(pageNenkinSeikyusho.PrintPage);

                // マイナンバー印刷の時は、印刷ログを記録する
                var presenter = _container.Resolve<PrintViewPresenter>();
                // Unlike the preview log, the print log is written for every printed page whose my
                // number is entered, with no check against the previous employee.
                if (presenter.ViewModel.IsPrintMynumber
                    && model.BindData.IsEntriedMynumberForPrint
                )
                {
                    KyuyoPrintUtil.EntryMynumberPrintLog(
                        _container
                        , presenter.ViewModel.ReportFullName
                        , model);
                }

                // 順次印刷よりページ毎に渡す
                yield return pageNenkinSeikyusho.PrintPage;
            }
        }

        public void OnShow()
        {
            // Id 0 is passed because this container only answers
            // IsRegisterMynumberExceptSalaryPayer, not a single employee's my number.
            mynumberContainer = new MynumberIchiranContainerModel(_container, 0L);
            IsDispPrintMynumberButton = mynumberContainer.IsRegisterMynumberExceptSalaryPayer();
            // Each time the form is shown, IgnoreMynumber is reset to false so a choice made on an
            // earlier showing does not carry over.
            _container.Resolve<PrintViewPresenter>().ViewModel.IgnoreMynumber = false;
        }

        public void OnClosed()
        {
        }

        #endregion

        private FuyokojoPrintPage_CompanyEmployeeInfo CreatePrintPage(bool isPreview)
        {
            return new FuyokojoPrintPage_CompanyEmployeeInfo(FormName, isPreview);
        }

        /// <summary>
        /// The method returns the ticket so subclasses can adjust it further; the value may be null
        /// when the device's internal object is not a PrintTicket.
        /// </summary>
        protected virtual System.Printing.PrintTicket ApplyPrintTicket(PrintPage page)
        {
            var presenter = _container.Resolve<PrintViewPresenter>();
            // The cast to PrintControlBase assumes the presenter's printer control derives from
            // it.
            var printTicket = ((PrintControlBase)presenter.PrinterControl).CurrentWriter.OutputDeviceInfo.InternalObject as System.Printing.PrintTicket;
            if (printTicket != null)
            {
                // Landscape is set only when a PrintTicket is available, but the scale and A4
                // paper size below are applied to the page in every case.
                printTicket.PageOrientation = System.Printing.PageOrientation.Landscape;
            }
            page.PaperStretchWidth = presenter.ScaleControl.Scale;
            page.PaperStretchHeight = presenter.ScaleControl.Scale;
            page.PaperSize = PaperSize.A4;
            return printTicket;
        }
    }
}
