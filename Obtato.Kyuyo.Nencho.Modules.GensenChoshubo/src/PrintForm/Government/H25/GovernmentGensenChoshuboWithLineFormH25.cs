/*
 * A second form variant that creates the same page class as GovernmentGensenChoshuboFormH25 but
 * derives from a different base class. It supplies only its name and page factory.
 */
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H25
{
    /// <summary>
    /// 項目名に罫線を描画した官公庁指定用紙
    /// </summary>
    public class GovernmentGensenChoshuboWithLineFormH25 : GovernmentGensenChoshuboWithLineFormBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public GovernmentGensenChoshuboWithLineFormH25(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// 帳票の名称
        /// </summary>
        public override string FormName
        {
            get { return "官庁指定用紙(罫線有)_本年分"; }
        }

        /// <summary>
        /// 印刷ページを作成する
        /// </summary>
        /// <returns></returns>
        public override GensenChoshuboPrintPageBase CreatePrintPage()
        {
            // Creates the same page type as GovernmentGensenChoshuboFormH25, with a new instance
            // for each call.
            return new GovernmentGensenChoshuboPageH25();
        }
    }
}
