namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H26
{
    /// <summary>
    /// <para>クラス名：官庁指定用紙(当年) フォーム印刷クラス</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// <para>更　　新：H22.7.13  印刷フォームの形式が変更</para>
    /// </summary>
    public class GovernmentGensenChoshuboFormH26 : GovernmentGensenChoshuboPrintFormBase
    {
        #region プロパティ

        /// <summary>
        /// 印刷フォーム名
        /// </summary>
        public override string FormName
        {
            // This name is the label for the plain current-year form; the ruled variant uses a
            // different string, so the two must stay distinct.
            get { return "官庁指定用紙_本年分"; }
        }
        #endregion

        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public GovernmentGensenChoshuboFormH26(Microsoft.Practices.Unity.IUnityContainer container)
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
            // Each call returns a new page, so pages printed for different records share no layer
            // state.
            return new GovernmentGensenChoshuboPageH26();
        }

        #endregion
    }
}
