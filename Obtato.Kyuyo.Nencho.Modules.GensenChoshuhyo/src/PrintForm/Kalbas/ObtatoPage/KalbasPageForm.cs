/*
 * Defines the Kalbas page-printer print form, giving its display name and a new KalbasPagePage per
 * call for the base class to print.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage {
    public class KalbasPageForm : GensenChoshuhyoPrintFormBase {

        public override string FormName {
            get {
                return "弥生ページプリンタ用源泉徴収票";
            }
        }

        public KalbasPageForm(IUnityContainer container)
            : base(container) {
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            return new KalbasPagePage();
        }
    }
}
