/*
 * Defines a print form with a fixed name and a page factory. Its ApplyPrintTicket override has an
 * empty body and does not call the base implementation, so this form changes no paper settings on
 * the page it receives. The Unity container goes to the base constructor unchanged.
 */
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP386M
{
    /// <summary>
    /// ヒサゴ OP386M 源泉徴収票書式定義
    /// </summary>
    public class HisagoOP386MForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// 書式名
        /// </summary>
        public override string FormName
        {
            get { return "H28ドット_ヒサゴ源泉徴収票・給与支払報告書"; }
        }

        public HisagoOP386MForm(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// PrintPageクラスのインスタンスを返す
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // Returns a new page on each call, so separate calls never share one.
            return new HisagoOP386MPage();
        }

        /// <summary>
        /// 用紙設定.
        /// </summary>
        /// <param name="page">紙帳票出力Viewコントロール.</param>
        protected override void ApplyPrintTicket(PrintPage page)
        {
        }
    }
}
