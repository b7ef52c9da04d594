using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        private TochiTatePage5_1PagePresenter _presenter;

        public InputLayer()
        {
            InitializeComponent();
        }

        public void BindData(TochiTatePage5_1PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// Each time the layer becomes visible, focus goes back to the first field.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(first);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            first.Focus();
        }
    }
}
