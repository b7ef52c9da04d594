/*
 * Static layer code-behind: BindData stores the page presenter and uses its BindData object as the
 * DataContext, the same wiring the mask layer uses.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        JotoPage1PagePresenter _presenter;
        public StaticLayer()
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
