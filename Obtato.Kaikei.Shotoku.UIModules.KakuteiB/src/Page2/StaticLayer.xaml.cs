/*
 * Code-behind for page two's static layer: unlike the mask layer, it keeps no presenter and only
 * binds its DataContext to the presenter's BindData.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// 申告書B 第二表 固定表示レイヤー
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// バインドデータ設定処理
        /// </summary>
        /// <param name="presenter">第二表Presenter</param>
        public void BindData( KakuteiBPage2Presenter presenter )
        {
            this.DataContext = presenter.BindData;
        }
    }
}
