/*
 * Code-behind for page 1's mask layer: BindData keeps the shared page presenter and makes the
 * presenter's BindData object this layer's DataContext, so its XAML reads the same data as the
 * other layers.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer
    {
        /// <summary>
        /// 連携モジュール間で、データを共有するためのプレゼンターインスタンスハンドル
        /// </summary>
        private SakimonoFuhyoPage1PagePresenter _presenter;

        public MaskLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///     プレゼンタをセットし、データバインドをする
        /// </summary>
        /// <param name="presenter"></param>
        public void BindData(SakimonoFuhyoPage1PagePresenter presenter)
        {
            this._presenter = presenter;
            // This replaces the DataContext the layer would otherwise inherit from its parent
            // page.
            this.DataContext = this._presenter.BindData;
        }
    }
}
