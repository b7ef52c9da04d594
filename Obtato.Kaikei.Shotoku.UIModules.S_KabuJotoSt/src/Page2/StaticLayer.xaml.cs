/*
 * Display layer that binds to the presenter's shared return data object once BindData is called.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    public partial class StaticLayer : UserControl
    {
        private JotoPage2PagePresenter _presenter;

        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(JotoPage2PagePresenter presenter)
        {
            _presenter = presenter;
            // Before this runs, the layer inherits its parent's DataContext.
            this.DataContext = _presenter.BindData;
        }

    }
}
