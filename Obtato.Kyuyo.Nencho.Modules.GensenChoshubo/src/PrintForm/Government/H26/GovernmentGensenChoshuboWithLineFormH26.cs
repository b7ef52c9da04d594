/*
 * Defines the ruled-line variant of the H26 government form. It supplies a form name and builds
 * pages of the same GovernmentGensenChoshuboPageH26 type that the unruled H26 form uses, so in
 * this code the two differ only in name and base class.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H26
{
    /// <summary>
    /// <para>クラス名：官庁指定用紙(罫線有)(当年) フォームクラス</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// </summary>
    public class GovernmentGensenChoshuboWithLineFormH26 : GovernmentGensenChoshuboWithLineFormBase
    {
        #region プロパティ

        /// <summary>
        /// 印刷フォーム名
        /// </summary>
        public override string FormName
        {
            get { return "官庁指定用紙(罫線有)_本年分"; }
        }
        #endregion

        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public GovernmentGensenChoshuboWithLineFormH26(Microsoft.Practices.Unity.IUnityContainer container)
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
            return new GovernmentGensenChoshuboPageH26();
        }
        #endregion
    }
}
