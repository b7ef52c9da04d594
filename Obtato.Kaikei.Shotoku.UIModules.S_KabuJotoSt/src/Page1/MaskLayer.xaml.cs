/*
 * Mask layer code-behind: BindData keeps the page presenter and sets the presenter's BindData
 * object as the DataContext, so the layer's bindings read that data.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        JotoPage1PagePresenter _presenter;
        public MaskLayer()
        {
            InitializeComponent();
        }

        public void BindData(JotoPage1PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

    }
}
