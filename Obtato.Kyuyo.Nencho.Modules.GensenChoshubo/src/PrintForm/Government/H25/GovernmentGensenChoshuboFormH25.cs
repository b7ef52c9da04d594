/*
 * Defines one printable form variant by supplying a fixed display name and a factory for its page
 * control. The Unity container is passed unchanged to the base class.
 */
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Base;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H25
{
    /// <summary>
    /// 官公庁指定用紙
    /// </summary>
    public class GovernmentGensenChoshuboFormH25 : GovernmentGensenChoshuboPrintFormBase
    {
        /// <summary>
        /// 帳票の名称
        /// </summary>
        public override string FormName
        {
            // A constant label, so every instance reports the same name.
            get { return "官庁指定用紙_本年分"; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public GovernmentGensenChoshuboFormH25(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// 印刷ページを作成する
        /// </summary>
        /// <returns></returns>
        public override GensenChoshuboPrintPageBase CreatePrintPage()
        {
            // Each call returns a fresh page, so no page object is shared between calls.
            return new GovernmentGensenChoshuboPageH25();
        }
    }
}
