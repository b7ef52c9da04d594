/*
 * Code-behind for the housing-loan input window. Initialize links window and presenter both ways,
 * binds the window to the model's 住宅ローンモデル and sets the title. ShowView sets the owner, calls
 * presenter.Show and runs the window modally. OK checks the model for errors before asking the
 * presenter to save. Keyboard and hyperlink handlers route help requests to the presenter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using System.Windows.Input;

namespace Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog
{
    public partial class JutakuLoanInputDialogView : Window, IJutakuLoanInputDialogView
    {
        protected IJutakuLoanInputDialogPresenter presenter;

        public JutakuLoanInputDialogView()
        {
            this.InitializeComponent();
        }

        public void Initialize(IJutakuLoanInputDialogPresenter presenter)
        {
            this.presenter = presenter;
            this.presenter.View = this;
            // Requires the model's Load to have created 住宅ローンModel already, since GetTitle on the
            // next line dereferences it.
            this.DataContext = presenter.Model.住宅ローンModel;

            this.Title = this.presenter.Model.GetTitle();
        }

        public bool? ShowView(Window ownerWindow)
        {
            //オーナーウィンドウのセット
            this.Owner = ownerWindow;

            presenter.Show();

            // Blocks until a handler sets DialogResult or the window is closed, and returns that
            // value.
            return this.ShowDialog();
        }
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {

            // If there are errors, MSG080 is shown and the dialog stays open. Otherwise
            // DialogResult takes Save's result, and assigning it closes the modal window.
            if (presenter.Model.HasError())
            {
                MessageUtil.MSG080(this);
                return;
            }
            else
            {
                this.DialogResult = presenter.Save();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // PreviewKeyDown tunnels before the focused control sees the key, so Enter moves focus
            // to the OK button. Handled is not set, so the key keeps routing afterwards.
            if (e.Key == Key.Return)
            {
                okButton.Focus();
                return;
            }
            if (e.Key == Key.F1)
            {
                presenter.ShowHelp();
            }
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            presenter.ShowHelp();
        }

        private void Hyperlink_InputHelp(object sender, RequestNavigateEventArgs e)
        {
            presenter.ShowInputHelp();
        }
    }
}
