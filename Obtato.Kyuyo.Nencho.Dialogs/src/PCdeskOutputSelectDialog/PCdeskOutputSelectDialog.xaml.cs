/*
 * Lets the user choose an output folder, writing into the PCdeskOutputSelectModel passed to the
 * constructor and used as DataContext. The browse button opens a folder picker seeded with the
 * current path. OK and Cancel set Result to true or false and close the window, so the caller
 * reads Result and OutputPath from its own model reference afterwards. F1 and the help button both
 * show the same help topic and log it.
 */
using System.Windows;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.Dialogs.PCdeskOutputSelectDialog.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskOutputSelectDialog
{
    /// <summary>
    /// PCdeskOutputSelectDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class PCdeskOutputSelectDialog : Window
    {
        /// <summary>
        /// PCdeskOutputSelectDialog
        /// </summary>
        /// <param name="viewModel">Model</param>
        public PCdeskOutputSelectDialog(PCdeskOutputSelectModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void Reference_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog d = new System.Windows.Forms.FolderBrowserDialog();
            PCdeskOutputSelectModel viewModel = DataContext as PCdeskOutputSelectModel;
            d.Description = "フォルダーの参照";
            d.SelectedPath = viewModel.OutputPath;
            d.ShowNewFolderButton = true;
            // Only OK in the picker updates the path; cancelling leaves OutputPath unchanged.
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                viewModel.OutputPath = d.SelectedPath;
            }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as PCdeskOutputSelectModel).Result = true;
            // The window closes without setting DialogResult, so the caller learns the choice from
            // Result, not from ShowDialog's return value.
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as PCdeskOutputSelectModel).Result = false;
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                ShowHelp();
            }
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.CSV出力先指定);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_CSV出力先指定画面);
        }
    }
}
