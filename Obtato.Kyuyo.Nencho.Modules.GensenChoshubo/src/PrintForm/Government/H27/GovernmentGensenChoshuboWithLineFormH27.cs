/*
 * Defines the ruled-line variant of the H27 government form. It supplies a form name and builds
 * pages of the same GovernmentGensenChoshuboPageH27 type that the unruled H27 form uses, so in
 * this code the two differ only in name and base class.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H27
{
    /// <summary>
    /// <para>クラス名：官庁指定用紙(罫線有)(翌年) フォームクラス</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// </summary>
    public class GovernmentGensenChoshuboWithLineFormH27 : GovernmentGensenChoshuboWithLineFormBase
    {
        #region プロパティ

        /// <summary>
        /// 印刷フォーム名
        /// </summary>
        public override string FormName
        {
            get { return "官庁指定用紙(罫線有)_翌年分"; }
        }
        #endregion

        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public GovernmentGensenChoshuboWithLineFormH27(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container)
        {
        }
        #endregion

        #region Print Method

        /// <summary>
        /// CreatePrintPage
        /// </summary>
        /// <returns>GovernmentGensenChoshuboPrintPageBase</returns>
        public override GensenChoshuboPrintPageBase CreatePrintPage()
        {
            // A new page instance is created on every call; none is cached or shared between
            // calls.
            return new GovernmentGensenChoshuboPageH27();
        }
        #endregion
    }
}
