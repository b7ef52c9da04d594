using System.Collections.Generic;
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models.FixedValueModel;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using IPrintForm = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.IPrintForm;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.PrintForm
{
    /// <summary>
    /// The statutory report totals as a print form: one A4 page for each sheet of the print target
    /// (提出用, 控用), filled with the totals the service holds, or with the layout sample on a test
    /// print. Subclasses choose the paper.
    /// </summary>
    public abstract class HouteiChoshoGokeihyoPrintFormBase : IPrintForm
    {
        protected readonly IUnityContainer _container;

        protected HouteiChoshoGokeihyoPrintFormBase(IUnityContainer container)
        {
            _container = container;
        }

        public string ReportName { get { return HouteiChoshoGokeihyoModule.ReportName; } }

        public abstract string FormName { get; }

        /// <summary>Whether the form's lines and labels are printed in colour.</summary>
        protected abstract bool IsColor { get; }

        /// <summary>Whether the form itself is printed, not only the figures.</summary>
        protected virtual bool PrintsForm { get { return true; } }

        public bool CanTestPrint { get { return true; } }
        public bool CanPrintMynumber { get { return true; } }
        public bool CanPrintIgnoreMynumber { get { return false; } }
        public bool CanSeparateJobs { get { return false; } }

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            return CreatePages(LoadViewModel(), true);
        }

        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            return CreatePages(new HouteiChoshoGokeihyoFixedValueModel(_container), isPreview);
        }

        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            return CreatePages(LoadViewModel(), false);
        }

        public void OnShow()
        {
        }

        public void OnClosed()
        {
        }

        /// <summary>
        /// The totals as the screen loads them; the payer's number is printed in full only when
        /// the print settings ask for it.
        /// </summary>
        private HouteiChoshoGokeihyoViewModel LoadViewModel()
        {
            var viewModel = new HouteiChoshoGokeihyoViewModel(_container);
            viewModel.Model.Initialize();
            if (viewModel.Model.IsPrintMynumber)
            {
                viewModel.Model.MynumberVisibility = HouteiChoshoGokeihyoModel.MynumberVisibilityType.Show;
            }
            return viewModel;
        }

        private IEnumerable<PrintPage> CreatePages(HouteiChoshoGokeihyoViewModel viewModel, bool isPreview)
        {
            var printViewModel = _container.Resolve<HouteiChoshoGokeihyoPrintViewModel>(ReportName);
            foreach (string sheet in GokeihyoSheetModel.Sheets(printViewModel.PrintTarget))
            {
                // On the official paper the form is already printed: the preview still shows it.
                var page = new HouteiChoshoGokeihyoPrintPage(viewModel, sheet, IsColor, PrintsForm || isPreview);
                ApplyPrintTicket(page.PrintPage);
                yield return page.PrintPage;
            }
        }

        private void ApplyPrintTicket(PrintPage page)
        {
            var presenter = _container.Resolve<PrintViewPresenter>();
            var printTicket = presenter.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;
            PrintPageUtility.SetPageSize(printTicket, page, PaperSize.A4);
            page.PaperStretchWidth = presenter.ScaleControl.Scale;
            page.PaperStretchHeight = presenter.ScaleControl.Scale;
        }
    }

    /// <summary>官庁指定用紙: only the figures go on the printed form.</summary>
    public class HouteiChoshoGokeihyoKanchoPrintForm : HouteiChoshoGokeihyoPrintFormBase
    {
        public HouteiChoshoGokeihyoKanchoPrintForm(IUnityContainer container) : base(container) { }

        public override string FormName { get { return HouteiChoshoGokeihyoPrintFormControl.KanchoFormName; } }

        protected override bool IsColor { get { return true; } }

        protected override bool PrintsForm { get { return false; } }
    }

    /// <summary>The form and the figures on plain paper, in colour.</summary>
    public class HouteiChoshoGokeihyoColorPrintForm : HouteiChoshoGokeihyoPrintFormBase
    {
        public HouteiChoshoGokeihyoColorPrintForm(IUnityContainer container) : base(container) { }

        public override string FormName { get { return HouteiChoshoGokeihyoPrintFormControl.ColorFormName; } }

        protected override bool IsColor { get { return true; } }
    }

    /// <summary>The form and the figures on plain paper, in black.</summary>
    public class HouteiChoshoGokeihyoMonochroPrintForm : HouteiChoshoGokeihyoPrintFormBase
    {
        public HouteiChoshoGokeihyoMonochroPrintForm(IUnityContainer container) : base(container) { }

        public override string FormName { get { return HouteiChoshoGokeihyoPrintFormControl.MonochroFormName; } }

        protected override bool IsColor { get { return false; } }
    }
}
