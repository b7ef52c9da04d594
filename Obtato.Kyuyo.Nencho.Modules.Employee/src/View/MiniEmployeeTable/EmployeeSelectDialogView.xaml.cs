/*
 * Modal employee selection dialog backed by EmployeeSelectDialogViewModel. The constructor
 * attaches the view to the model, fills the model from the given IEmployeeSelector via Reflesh,
 * and only then sets it as DataContext. OK and Cancel set DialogResult, which closes a window
 * shown with ShowDialog. The caller then uses UpdateEmployeeSelector to write the choices back
 * into a selector.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Department;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable
{
    /// <summary>
    /// EmployeeSelectDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class EmployeeSelectDialogView : Window
    {
        EmployeeSelectDialogViewModel _model;

        public EmployeeSelectDialogView(EmployeeSelectDialogViewModel model, IEmployeeSelector selector)
        {
            this.InitializeComponent();
            _model = model;
            _model.SetView(this);
            // Reflesh runs before DataContext is set, so bindings first see the already filled
            // model.
            _model.Reflesh(selector);
            this.DataContext = _model;
        }

        /// <summary>
        /// Clears the selection after every change, so the combo box never keeps a selected item.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ComboBox)sender).SelectedItem = null;
        }

        /// <summary>
        /// 画面で選択された値をSelectorに適用する
        /// </summary>
        /// <param name="selector"></param>
        internal void UpdateEmployeeSelector(IEmployeeSelector selector)
        {
            // Nothing is written to a selector until this is called; the dialog's buttons only set
            // DialogResult.
            _model.ReflectToCommonEmployeeSelector(selector);
        }

        private void _okButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void _cancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        private void _allClear_Click(object sender, RoutedEventArgs e)
        {
            // Delegates entirely to the model; the button itself holds no filter state.
            _model.UncheckAllFilters();
        }

        private void HelpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            _model.ShowHelp();
        }

        private void HelpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Help is always available in this dialog.
            e.CanExecute = true;
        }
    }
}
