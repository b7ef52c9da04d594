using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers
{
    /// <summary>
    /// The form's entries. An income left with a new value goes to the payroll program, which
    /// recalculates the form; the deductions shown follow.
    /// </summary>
    public partial class InputLayer : UserControl
    {
        private KihaishoKojoViewModel _viewModel;

        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the dependant dialog; set by the view before any BindData.
        /// </summary>
        public KihaishoKojoPresenter Presenter { get; set; }

        public void BindData(KihaishoKojoViewModel viewModel)
        {
            _viewModel = viewModel;
            DataContext = viewModel.KihaishoKojoShinkokusho.基配所控除;
        }

        private void ShotokuInput_LostFocus(object sender, RoutedEventArgs e)
        {
            if (_viewModel.KihaishoKojoShinkokusho.UpdateContainerIfValueChanged())
            {
                _viewModel.ReloadNenchoSummaryData();
            }
        }

        /// <summary>
        /// Switching hand entry on or off recalculates in either direction.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.ReloadNenchoSummaryData();
            }
        }

        private void OpenDialogButton_Click(object sender, RoutedEventArgs e)
        {
            Presenter.ShowFuyoInputDialog();
        }
    }
}
