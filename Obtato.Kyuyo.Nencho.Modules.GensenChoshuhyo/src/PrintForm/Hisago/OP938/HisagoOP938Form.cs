/*
 * Defines the OP938 print form, giving its display name and a new HisagoOP938Page per call for the
 * base class to print.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP938 {
    public class HisagoOP938Form : GensenChoshuhyoPrintFormBase {

        public override string FormName {
            get {
                return "ﾋｻｺﾞ OP938";
            }
        }

        public HisagoOP938Form(IUnityContainer container)
            : base(container) {
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            return new HisagoOP938Page();
        }
    }
}
