namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H26
{
    /// <summary>
    /// <para>クラス名：年調所得金額に関する事項・所得金額調整控除に関する事項静的レイヤー</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// <para>更　　新：H22.7.13  [2010年版]静的レイヤーの実装方式が変更</para>
    /// </summary>
    public partial class StaticLayerNencho
    {
        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayerNencho()
        {
            // Loads the XAML for the current-year adjustment layer.
            InitializeComponent();
        }
        #endregion
    }
}
