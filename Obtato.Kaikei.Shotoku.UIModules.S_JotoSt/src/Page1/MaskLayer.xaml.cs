/*
 * Code-behind for a layer whose only logic is taking the presenter's BindData object as its
 * DataContext; this must be redone whenever that object is replaced.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        public MaskLayer()
        {
            InitializeComponent();
        }

        public void BindData(TochiTatePage1PagePresenter presenter)
        {
            this.DataContext = presenter.BindData;
        }
    }
}
