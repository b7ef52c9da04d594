/*
 * Registers the Hisago OP386 form with the shared base class. The form supplies its name and a new
 * OP386 page on request, and leaves scaling, binding and printing to the base class.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH25.OP386 {
    using Microsoft.Practices.Unity;

    /// <summary>
    /// ヒサゴ OP386用紙の弥生式カラー源泉徴収票
    /// </summary>
    public class HisagoH25OP386Form : GensenChoshuhyoPrintFormBase {
        public override string FormName {
            get {
                return "ﾋｻｺﾞ OP386";
            }
        }
        public HisagoH25OP386Form(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container) {

        }
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            // Each call returns a new instance, so separate pages never share layers.
            return new HisagoH25OP386Page();
        }
    }
}
