namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H26
{
    /// <summary>
    /// <para>クラス名：フォームレイヤー(源泉徴収簿)</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// <para>更　　新：H22.7.13  [2010年版]フォームレイヤーの実装方式が変更</para>
    /// </summary>
    public partial class FormLayer
    {
        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormLayer()
        {
            // Loads the XAML for the current-year form layer.
            InitializeComponent();
        }
        #endregion
    }
}
