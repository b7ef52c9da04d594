/*
 * Defines a print form that overrides only its name and its page factory. The Unity container is
 * passed to the base constructor unchanged.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP1195M_KyuyoShiharai
{
    /// <summary>
    /// 給与支払報告書　書式定義
    /// </summary>
    public class HisagoOP1195M_KyuyoShiharaiForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// 書式名
        /// </summary>
        public override string FormName
        {
            // Fixed name string, returned unchanged on every read.
            get { return "H28ページ_ヒサゴ給与支払報告書(個人別明細書)"; }
        }

        public HisagoOP1195M_KyuyoShiharaiForm(IUnityContainer container) : base(container)
        {
        }

        /// <summary>
        /// PrintPageクラスのインスタンスを返す
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // Builds a new page each time it is called, so separate calls never share a page.
            return new HisagoOP1195M_KyuyoShiharaiPage();
        }
    }
}
