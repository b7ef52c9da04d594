namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H27
{
    /// <summary>
    /// <para>クラス名：官庁指定用紙(翌年) フォーム印刷クラス</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// <para>更　　新：H22.7.13  印刷フォームの形式が変更</para>
    /// </summary>
    public class GovernmentGensenChoshuboFormH27 : GovernmentGensenChoshuboPrintFormBase
    {
        #region プロパティ

        /// <summary>
        /// 印刷フォーム名
        /// </summary>
        public override string FormName
        {
            // Next-year label; it must stay distinct from the current-year name.
            get { return "官庁指定用紙_翌年分"; }
        }
        #endregion

        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public GovernmentGensenChoshuboFormH27(Microsoft.Practices.Unity.IUnityContainer container)
            : base(container)
        {
        }
        #endregion

        #region 03.Print Method
        /// <summary>
        /// CreatePrintPage
        /// </summary>
        /// <returns>GovernmentGensenChoshuboPrintPageBase</returns>
        public override GensenChoshuboPrintPageBase CreatePrintPage()
        {
            // Each call returns a new next-year page with its own layers.
            return new GovernmentGensenChoshuboPageH27();
        }

        #endregion
    }
}
