/*
 * Names a print form and gives GensenChoshuhyoPrintFormBase a new HisagoH25OP938Page whenever it
 * asks for a page object, leaving the rest of printing to the base class.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH25.OP938
{
    public class HisagoH25OP938Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "ﾋｻｺﾞ OP938"; }
        }
        public HisagoH25OP938Form(IUnityContainer container)
            : base(container) { }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new HisagoH25OP938Page();
        }
    }
}
