/*
 * Form for the page-printer layout on the shared base class. It supplies only a display name and a
 * fresh KalbasPageH24Page for each request.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH24.ObtatoPage {
    using Microsoft.Practices.Unity;

    public class KalbasPageH24Form : GensenChoshuhyoPrintFormBase {
        public override string FormName {
            get {
                return "弥生ページプリンタ用源泉徴収票";
            }
        }

        public KalbasPageH24Form(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container) {
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            return new KalbasPageH24Page();
        }
    }
}
