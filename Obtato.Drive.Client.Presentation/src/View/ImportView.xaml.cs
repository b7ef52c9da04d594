/*
 * Lets the user pick a ZIP file for import and confirm it. Browse shows a file dialog seeded with
 * the view model's ImportFilePath and writes the chosen path back only when the dialog is
 * confirmed. OK accepts only a path that exists on disk; otherwise it shows a message and leaves
 * the window open.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Forms;
using Obtato.Drive.Client.Presentation.ViewModel;
using Obtato.Drive.Client.Presentation.View.Controls;
namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// ImportView.xaml の相互作用ロジック
    /// </summary>
    public partial class ImportView : Window
    {
        public ImportView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ZIPファイルを選択する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            var vm = (ImportViewModel)this.DataContext;

            var dialog = new Microsoft.Win32.OpenFileDialog()
            {
                FileName = vm.ImportFilePath,                               // 初期ファイル名
                Filter = "ZIPファイル(*.zip)|*.zip",                        // ファイルフィルター
                Title = "インポートするZIPファイルを選んでください",        // ダイアログ タイトル
                FilterIndex = 0,                                            // ファイルフィルター タイトル設定
                Multiselect = false,                                        // 複数ファイルの選択可否
                CheckFileExists = true,                                     // 存在しないファイル名を指定した場合の警告を出すか
                CheckPathExists = true,                                     // 存在しないパスを指定した場合の警告を出すか
            };

            // ShowDialog returns a nullable bool, and both false and null leave the current path
            // unchanged.
            if (dialog.ShowDialog() != true) return;
            vm.ImportFilePath = dialog.FileName;
        }

        /// <summary>
        /// 実行ボタンイベントを処理する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            var vm = (ImportViewModel)this.DataContext;
            if (!File.Exists(vm.ImportFilePath))
            {
                ObtatoMessages.Instance.ShowM1002();
                return;
            }
            // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog
            // return true to the caller.
            this.DialogResult = true;
        }
    }
}
