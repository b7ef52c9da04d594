namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H27
{
    /// <summary>
    /// <para>クラス名：源泉徴収の対象となった支払金額・源泉徴収税額静的レイヤー</para>
    /// <para>説　　明：</para>
    /// <para>作　　成：</para>
    /// <para>更　　新：H22.7.13  [2010年版]静的レイヤーの実装方式が変更</para>
    /// </summary>
    public partial class StaticLayerPayment
    {
        #region 01.コンストレクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StaticLayerPayment()
        {
            // Loads the XAML for the next-year payments layer.
            InitializeComponent();
        }
        #endregion
    }
}
