namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H27
{
    /// <summary>
    /// <para>クラス名：扶養控除申請書（餘白部分）静的レイヤー</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// </summary>
    public partial class StaticLayerFuyokojo
    {
        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayerFuyokojo()
        {
            // Loads this layer's XAML; it is the top layer of the page Grid.
            InitializeComponent();
        }
        #endregion
    }
}
