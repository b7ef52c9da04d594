/*
 * Hosts a folder selection window owned by the main window and forwards its buttons to view-model
 * commands. On load it disables the system menu and runs the loaded command. Cancel and OK each
 * run their command first and close only when the view model leaves CancelClose false, so the view
 * model can keep the window open. The close, maximize and normalize buttons act on the window
 * directly without involving the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using Obtato.Drive.Client.Presentation.View.Controls;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// FolderSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class FolderSelectView : Window
    {
        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public FolderSelectView()
        {
            InitializeComponent();
            // Making the main window the owner keeps this window above it and ties it to the main
            // window's minimize and close.
            this.Owner = Application.Current.MainWindow;
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as FolderSelectViewModel;

            // 閉じる処理に入ったことを、Viewに伝える
            vm.CancelClickCommand.Execute();

            // Viewに対して画面を閉じさせたくない場合
            if (vm.CancelClose) return;

            Cancel.IsCancel = true;
            this.Close();
        }

        /// <summary>
        /// OKクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Action_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as FolderSelectViewModel;

            // 閉じる処理に入ったことを、Viewに伝える
            vm.ActionClickCommand.Execute();

            // Viewに対して画面を閉じさせたくない場合
            if (vm.CancelClose) return;

            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // システムメニューを無効にする
            CustomSystemControls.DisableSystemMenu(this, true);

            // 開いた時の処理
            (this.DataContext as FolderSelectViewModel).ActionLoadedCommand.Execute();
        }

        /// <summary>
        /// CloseButtonのクリックイベントです。
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // This closes without running the cancel command, so CancelClose is not consulted
            // here.
            this.Close();
        }

        /// <summary>
        /// MaximizeButtonのクリックイベントです。
        /// </summary>
        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }

        /// <summary>
        /// NormalizeButtonのクリックイベントです。
        /// </summary>
        private void NormalizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Normal;
        }
    }
}
