/*
 * Opens the admin window as a modal dialog owned by the main window, then refreshes the view for
 * the shared directory selection once the dialog closes. CanExecute disables the command when
 * nothing is selected in the list, or while a rename is in progress in the list or the tree.
 */
using System.Windows;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 管理画面表示処理コマンド。
    /// </summary>
    public class Admin : CommandBase
    {
        #region 変数

        // 選択中のディレクトリ情報
        private SelectedDirectories _parameter;

        #endregion

        #region constracters

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="parameter">選択中のディレクトリ情報</param>
        public Admin(SelectedDirectories parameter)
            : base()
        {
            this._parameter = parameter;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 管理画面を表示し、閉じた後に表示を更新します。
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public override void Execute(object parameter)
        {
            AdminView cst = new AdminView();
            // The window reference is passed to the view model only when the view's DataContext is
            // an AdminViewModel, so the view model can act on its own window.
            if (cst.DataContext is AdminViewModel vm)
            {
                vm.OwnerWindow = cst;
            }
            // Owning the dialog by the main window keeps it in front of that window, and
            // ShowDialog blocks the main window until it closes.
            cst.Owner = Application.Current.MainWindow;
            cst.ShowDialog();
            // Runs only after ShowDialog returns, so the refresh shows any changes made in the
            // admin window.
            new Refresh(_parameter).Execute(null);
        }

        /// <summary>
        /// Checks run in order: no selected list item, then a non-empty edit cell name in the list,
        /// then an editable tree item; any one of them returns false.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            //非選択
            if (_parameter.IsListViewItem == null)
            {
                return false;
            }
            //リネーム中は無効
            if (string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName) == false)
            {
                return false;
            }
            //リネーム中は無効
            if (_parameter.TreeViewItem.IsEditable)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
