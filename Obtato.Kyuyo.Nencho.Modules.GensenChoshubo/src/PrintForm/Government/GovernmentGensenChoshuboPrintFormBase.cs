using System.Collections.Generic;
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government
{
    /// <summary>
    /// 官庁指定用紙の源泉徴収簿の印刷フォームの基底クラス。
    /// One page per employee. The preview shows the form's lines; on the government's own paper
    /// only the figures are printed. The year-end column is printed when the employee's model
    /// shows it, never on a next-year form; with the print target "year-end column only" the
    /// monthly payments are left off.
    /// </summary>
    public abstract class GovernmentGensenChoshuboPrintFormBase : IPrintForm
    {
        public GovernmentGensenChoshuboPrintFormBase(IUnityContainer container)
        {
            this.localContainer = container;
        }

        protected IUnityContainer localContainer { get; private set; }

        public abstract string FormName { get; }

        public string ReportName
        {
            get { return GensenChoshuboModule.ReportName; }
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
            get { return false; }
        }

        public bool CanSeparateJobs
        {
            get { return true; }
        }

        /// <summary>
        /// Whether the form's lines are printed (the preview always shows them).
        /// </summary>
        protected virtual bool PrintsFormLayer
        {
            get { return false; }
        }

        /// <summary>
        /// The next-year forms carry no year-end adjustment of the year this program supports.
        /// </summary>
        protected bool IsNextYearForm
        {
            get
            {
                return FormName == GensenChoshuboPrintFormControl.KANCHO_PAGE_FORM_NAME_NEXT
                    || FormName == GensenChoshuboPrintFormControl.KANCHO_KEISEN_PAGE_FORM_NAME_NEXT;
            }
        }

        public abstract GensenChoshuboPrintPageBase CreatePrintPage();

        /// <summary>
        /// A page for the model with its layers shown as the form and the print target say.
        /// </summary>
        protected GensenChoshuboPrintPageBase GeneratePrintablePage(GensenChoshuboModel model, bool showsForm)
        {
            GensenChoshuboPrintPageBase page = this.CreatePrintPage();
            bool showsNencho = !this.IsNextYearForm && model.DoShowNenchoLayer;
            bool nenchoOnly = showsNencho
                && this.localContainer.Resolve<GensenChoshuboModelCollection>(GensenChoshuboModule.ReportName).PrintTarget == PrintConfig.PrintTarget.NenchoOnly;
            page.ShowLayers(showsForm, !nenchoOnly, showsNencho);
            page.DataContext = model;
            this.ApplyPrintTicket(page.PrintPage);
            return page;
        }

        /// <summary>
        /// The ledger is laid out in landscape; a device without a PrintTicket keeps its own.
        /// </summary>
        protected virtual void ApplyPrintTicket(PrintPage page)
        {
            PrintTicket ticket = ((PrintControlBase)this.localContainer.Resolve<PrintViewPresenter>().PrinterControl).CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;
            if (ticket != null)
            {
                ticket.PageOrientation = PageOrientation.Landscape;
            }
        }

        public virtual IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            List<PrintPage> pages = new List<PrintPage>(1);
            GensenChoshuboModel model = this.localContainer.GetSelectedModelForPrint<IEmployeeModelForPrint>() as GensenChoshuboModel;
            if (model == null)
            {
                return pages;
            }
            model.UpdateGensenEmployeeModel();
            pages.Add(this.GeneratePrintablePage(model, true).PrintPage);
            return pages;
        }

        /// <summary>
        /// The sample page: fixed values instead of an employee's.
        /// </summary>
        public virtual IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            List<PrintPage> pages = new List<PrintPage>(1);
            var model = new GensenChoshuboFixedValueModelManager(this.localContainer.Resolve<CommonMasterModel>().NenchoYear);
            pages.Add(this.GeneratePrintablePage(model, isPreview || this.PrintsFormLayer).PrintPage);
            return pages;
        }

        public virtual IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            foreach (IEmployeeModelForPrint printing in this.localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>())
            {
                GensenChoshuboModel model = printing as GensenChoshuboModel;
                if (model == null)
                {
                    continue;
                }
                model.UpdateGensenEmployeeModel();
                yield return this.GeneratePrintablePage(model, this.PrintsFormLayer).PrintPage;
            }
        }

        public void OnShow()
        {
        }

        public void OnClosed()
        {
        }
    }
}
