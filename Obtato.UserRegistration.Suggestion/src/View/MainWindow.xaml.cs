using System.Windows;
using Obtato.UserRegistration.Suggestion.Communicate;
using Obtato.UserRegistration.Suggestion.OpeLog;
using Obtato.UserRegistration.Suggestion.ViewModel;

namespace Obtato.UserRegistration.Suggestion.View
{
    /// <summary>
    /// ログイン提案画面。パスワードは PasswordBox から直接渡す。
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Login_Click(object sender, RoutedEventArgs e)
        {
            var vm = (MainWindowViewModel)DataContext;
            string id;
            if (vm.IsLoginBySuggestedId)
            {
                id = vm.SuggestedObtatoID;
                LogOutputContents.Instance.Item.ClinkCount_Login_TargetObtatoID++;
            }
            else
            {
                id = vm.InputObtatoID;
                LogOutputContents.Instance.Item.ClinkCount_Login_OtherObtatoID++;
            }
            if (new MyPortalLoginBiz().Execute(id, PasswordText.Password, SavePassword.IsChecked == true, this))
            {
                Close();
            }
        }

        private void RegisterPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((MainWindowViewModel)DataContext).RegisterObtatoIDViewModel.Password.Input = ((System.Windows.Controls.PasswordBox)sender).Password;
        }
    }
}
