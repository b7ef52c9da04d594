using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        private TochiTatePage5_1PagePresenter _presenter;

        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(TochiTatePage5_1PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }
    }
}
