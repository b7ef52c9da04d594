namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H27
{
    /// <summary>
    /// <para>クラス名：源泉徴収票(総括表)静的レイヤー</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// </summary>
    public partial class StaticLayerEmployee
    {
        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayerEmployee()
        {
            // Loads this layer's XAML; the shown page Grids do not include it.
            InitializeComponent();
        }
        #endregion
    }
}
