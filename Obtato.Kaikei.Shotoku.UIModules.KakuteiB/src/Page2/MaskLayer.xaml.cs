/*
 * Code-behind for page two's mask layer: BindData keeps the presenter and binds the control to the
 * presenter's BindData object.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// 申告書B 第二表 マスクレイヤー
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        private KakuteiBPage2Presenter _presenter;

        public MaskLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// バインドデータ設定処理
        /// </summary>
        /// <param name="presenter">第二表Presenter</param>
        public void BindData( KakuteiBPage2Presenter presenter )
        {
            this._presenter = presenter;
            // DataContext takes the object current at this call, so reassigning the presenter's
            // BindData later does not rebind this layer.
            this.DataContext = this._presenter.BindData;
        }
    }
}
