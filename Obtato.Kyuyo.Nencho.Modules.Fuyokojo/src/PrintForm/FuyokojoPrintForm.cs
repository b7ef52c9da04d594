/*
 * Provides the two concrete forms, which differ in the FormName shown on the page; the plain-paper
 * form also sizes the ticket and page to A4 after the base settings.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    public class FuyokojoCompanyEmployeeInfoKanchoPrintForm : FuyokojoCompanyEmployeeInfoPrintFormBase
    {
        public override string FormName { get { return "官庁指定用紙(専用紙)"; } }

        public FuyokojoCompanyEmployeeInfoKanchoPrintForm(IUnityContainer container) : base(container) { }
    }

    public class FuyokojoCompanyEmployeeInfoNormalPrintForm : FuyokojoCompanyEmployeeInfoPrintFormBase
    {
        public override string FormName { get { return "官庁指定タイプ(普通紙)"; } }

        public FuyokojoCompanyEmployeeInfoNormalPrintForm(IUnityContainer container) : base(container) { }

        protected override System.Printing.PrintTicket ApplyPrintTicket(PrintPage page)
        {
            var printTicket = base.ApplyPrintTicket(page);
            // The ticket comes from the base method and may be null if the output device does not
            // expose a PrintTicket.
            PrintPageUtility.SetPageSize(printTicket, page, PaperSize.A4);
            return printTicket;
        }
    }
}
