/*
 * Code-behind for the static layer. It keeps the presenter and binds to its BindData object, so it
 * must be rebound each time the presenter replaces that object.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        private TochiTatePage1PagePresenter _presenter;

        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(TochiTatePage1PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }
    }
}
