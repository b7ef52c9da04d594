/*
 * Defines a print form that adds only a fixed name and a page factory to its base class. The Unity
 * container is passed to the base constructor unchanged.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP1195M_Gensen
{
    /// <summary>
    /// 源泉徴収票　書式定義
    /// </summary>
    public class HisagoOP1195M_GensenForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// 書式名
        /// </summary>
        public override string FormName
        {
            // Returns the same literal on every read, so this form always reports this one name.
            get { return "H28ページ_ヒサゴ給与所得の源泉徴収票"; }
        }

        public HisagoOP1195M_GensenForm(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// PrintPageクラスのインスタンスを返す
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // Each call builds a new page, so no page instance is shared between calls.
            return new HisagoOP1195M_GensenPage();
        }
    }
}
