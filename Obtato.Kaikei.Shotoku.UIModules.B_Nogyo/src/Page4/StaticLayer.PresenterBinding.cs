namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// B_NogyoPage4 により参照されるユーザーコントロールです。
    /// </summary>
    public partial class StaticLayer
    {

        #region フィールド
        B_NogyoPage4Presenter _presenter;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="StaticLayer"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public StaticLayer()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// <paramref name="presenter" /> を利用して初期化を行います。
        /// </summary>
        /// <param name="presenter"><see cref="StaticLayer" /> で使用するプレゼンター。</param>
        public void BindData(B_NogyoPage4Presenter presenter)
        {
            // The presenter is kept alongside the DataContext so later code can reach it; call
            // this before the layer is shown, since bindings resolve against BindData.
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }
        #endregion
    }

}
