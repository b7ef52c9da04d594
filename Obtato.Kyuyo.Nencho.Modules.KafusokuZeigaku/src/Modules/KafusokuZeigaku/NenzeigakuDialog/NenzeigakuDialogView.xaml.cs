/*
 * Code-behind for the annual tax dialog window. It keeps the presenter passed in and exposes its
 * embedded employee grid and sort-filter bar, so the presenter can wire them. It also forwards the
 * cancel, execute and help actions. Calculation is refused with MSG010 when the view model reports
 * no checked employee.
 */
using System.Windows;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.NenzeigakuDialog.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.NenzeigakuDialog
{
    /// <summary>
    /// NenzeigakuDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class NenzeigakuDialogView : Window
    {
        #region フィールド
        private NenzeigakuDialogPresenter _presenter;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 別途Presenterから依存性を注入する。
        /// </summary>
        public NenzeigakuDialogView(NenzeigakuDialogPresenter presenter)
        {
            // The presenter is stored before InitializeComponent, so it is already set when any
            // click handler runs.
            _presenter = presenter;
            InitializeComponent();
        }
        #endregion

        #region 自身が保持するビューの取得

        public IEmployeeGridView GetEmployeeGridView()
        {
            return employeeGrid;
        }

        public IEmployeeSortFilterBarView GetEmployeeSortFilterBarView()
        {
            return sortFilterBar;
        }
        #endregion

        #region イベントハンドリング

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false, and nothing is
            // saved.
            Close();
        }

        private void ExecuteButton_Click(object sender, RoutedEventArgs e)
        {
            // DataContext is set by the presenter after construction. The enabled check is
            // repeated here so that a press without a checked employee only shows a message.
            var viewModel = DataContext as NenzeigakuDialogViewModel;
            if (!viewModel.IsEnableCalculateButton)
            {
                //ボタン押下条件を満たしていない場合はメッセージを表示する
                MessageUtil.MSG010();
                return;
            }
            _presenter.StartTaxCalculation();
        }
        #endregion
        
        #region CommandBinding

        private void HelpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //ヘルプの表示
            HelpManager.Instance.ShowHelp(HelpTopicID.年税額算出);

            OperationLogger.WriteHelpLog(OperationLogger.DISPID_年税額算出);
        }

        private void HelpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Help is always available, whatever the dialog's state.
            e.CanExecute = true;
        }
        #endregion
    }
}
