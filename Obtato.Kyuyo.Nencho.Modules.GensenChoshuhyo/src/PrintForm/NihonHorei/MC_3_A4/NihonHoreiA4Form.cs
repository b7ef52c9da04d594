/*
 * Defines the MC-3 A4 cut-sheet print form. It supplies its display name and creates a
 * NihonHoreiA4Page for the base class.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4 {
    /// <summary>
    /// 日本法令MC-3クラス
    /// 源泉徴収票印刷パス
    /// </summary>
    public class NihonHoreiA4Form : GensenChoshuhyoPrintFormBase {

        /// <summary>
        /// 源泉徴収票名称
        /// </summary>
        public override string FormName {
            get {
                return "日本法令 MC-3 A4判カット紙";
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NihonHoreiA4Form(IUnityContainer container)
            : base(container) {
        }

        /// <summary>
        /// NihonHoreiA4Pageクラスインスタンス作成
        /// </summary>
        /// <returns>NihonHoreiA4Pageクラスインスタンス</returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject() {
            // No scaling, model or color is applied here, unlike the A4 forms, so the page is
            // returned as constructed.
            return new NihonHoreiA4Page();
        }
    }
}
