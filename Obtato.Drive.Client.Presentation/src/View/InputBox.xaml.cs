/*
 * Modal text-entry dialog owned by the application's main window. OK runs the bound
 * InputBoxViewModel's InputCheck on the typed text and its ParentFolder. Only input that passes
 * closes the dialog, with DialogResult true and the text in ResultText; input that fails keeps the
 * dialog open.
 */
using System.Windows;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// InputBox.xaml の相互作用ロジック
    /// </summary>
    public partial class InputBox
    {
        public string ResultText;

        public InputBox()
        {
            InitializeComponent();
            // Application.Current.MainWindow becomes the owner, so the dialog is tied to the main
            // window.
            this.Owner=Application.Current.MainWindow;
        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            //フォームの入力チェック
            var vm=(ViewModel.InputBoxViewModel)DataContext;
            if(vm.InputCheck(this.input.Text,vm.ParentFolder))
            {
                //入力OKの場合だけダイアログを閉じる
                DialogResult = true;
                this.ResultText = this.input.Text;
                this.Close();
            }
            else
            {
                // Selecting all the text and refocusing lets the user retype straight away after a
                // failed check.
                this.input.SelectAll();
                this.input.Focus();
            }      
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled dialog leaves ResultText unset.
            DialogResult = false;
            this.Close();
        }
    }
}
