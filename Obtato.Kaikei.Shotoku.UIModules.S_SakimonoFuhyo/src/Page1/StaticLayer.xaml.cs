/*
 * Code-behind for page 1's static layer. It works the same way as the mask layer: BindData stores
 * the shared page presenter and sets this layer's DataContext to the presenter's BindData object,
 * so the static XAML binds to the same data.
 */
using System.Windows.Controls;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer
    {
        /// <summary>
        /// 連携モジュール間で共通なプレゼンタのインスタンスハンドル
        /// </summary>
        private SakimonoFuhyoPage1PagePresenter _presenter;

        /// <summary>
        /// ビューのコンストラクタ
        /// </summary>
        public StaticLayer()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// プレゼンタをセットし、データバインドをする
        /// </summary>
        /// <param name="presenter"></param>
        public void BindData(SakimonoFuhyoPage1PagePresenter presenter)
        {
            this._presenter = presenter;
            // Until BindData is called, the layer uses the DataContext it inherits from its parent
            // page.
            this.DataContext = this._presenter.BindData;
        }
    }
}
