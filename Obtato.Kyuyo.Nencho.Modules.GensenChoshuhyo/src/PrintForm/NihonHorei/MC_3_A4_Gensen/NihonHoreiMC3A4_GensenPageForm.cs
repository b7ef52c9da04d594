/*
 * Defines a print form that supplies only a fixed name and a factory for its page. It passes the
 * Unity container to the base constructor unchanged.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4_Gensen
{
    using Microsoft.Practices.Unity;

    /// <summary>
    /// 源泉徴収票　書式定義
    /// </summary>
    public class NihonHoreiMC3A4_GensenPageForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// 書式名
        /// </summary>
        public override string FormName
        {
            get { return "H28ページ_日本法令給与所得の源泉徴収票"; }
        }

        public NihonHoreiMC3A4_GensenPageForm(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// PrintPageクラスのインスタンスを返す
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // Returns a new page on every call, so no page is reused between calls.
            return new NihonHoreiMC3A4_GensenPage();
        }
    }
}
