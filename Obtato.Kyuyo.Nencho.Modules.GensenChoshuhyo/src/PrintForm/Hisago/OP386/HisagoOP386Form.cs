/*
 * Defines the OP386 print form. It supplies its display name and creates a HisagoOP386Page for the
 * base class, leaving all other printing behavior to GensenChoshuhyoPrintFormBase.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP386 {
    /// <summary>
    /// ヒサゴ OP386クラス
    /// 源泉徴収票印刷パス
    /// </summary>
    public class HisagoOP386Form : GensenChoshuhyoPrintFormBase {

        /// <summary>
        /// 源泉徴収票名称
        /// </summary>
        public override string FormName {
            get {
                return "ﾋｻｺﾞ OP386";
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HisagoOP386Form(IUnityContainer container)
            : base(container) {
        }

        /// <summary>
        /// HisagoOP386Pageクラスインスタンス作成
        /// </summary>
        /// <returns>HisagoOP386Pageクラスインスタンス</returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            // Unlike the A4 forms, this page gets no scaling, DataContext or color setup here and
            // is returned as constructed.
            return new HisagoOP386Page();
        }
    }
}
