/*
 * Display-only layer that keeps the presenter and uses its business data object as the data
 * context.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_2
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        private TochiTatePage5_2PagePresenter _presenter;

        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プレゼンターの業務データをデータコンテキストにバインドします
        /// </summary>
        public void BindData(TochiTatePage5_2PagePresenter presenter)
        {
            _presenter = presenter;
            // Replaces any earlier data context, so calling again after the data object changes
            // rebinds the layer.
            this.DataContext = _presenter.BindData;
        }
    }
}
