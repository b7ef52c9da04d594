using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    /// <summary>
    /// 帳票のマスク部分を表します。
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        /// <summary>
        /// 表パネルのプレゼンターを保持するフィールドです。
        /// </summary>
        private KakuteiBPage3Presenter _presenter;
        /// <summary>
        /// <see cref="Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3.MaskLayer"/>
        /// オブジェクトを初期化します。
        /// </summary>
        public MaskLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// バインド処理。
        /// </summary>
        /// <param name="presenter">表パネルのプレゼンター。</param>
        public void BindData(KakuteiBPage3Presenter presenter)
        {
            // Keeps the presenter and binds this layer to the return data model held by that
            // presenter.
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }
    }
}
