/*
 * Code-behind for the selection window. It uses the presenter's model as its DataContext, so XAML
 * bindings act directly on the model's flags. OK closes the window with the presenter's Save
 * result. Cancel calls presenter.Cancel and closes with false. A routed help command forwards to
 * presenter.ShowHelp.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog
{
    public partial class KinsyuSentakuDialogView : Window, IKinsyuSentakuDialogView
    {
        private IKinsyuSentakuDialogPresenter presenter;
            
        public KinsyuSentakuDialogView()
        {
            this.InitializeComponent();
        }

        public void Initialize(IKinsyuSentakuDialogPresenter presenter)
        {
            // This does not set the presenter's View, because the presenter's Initialize assigns
            // it before calling here.
            this.presenter = presenter;

            this.DataContext = presenter.Model;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        #region IDialogView メンバー

        public bool? ShowView(Window ownerWindow)
        {
            //オーナーウィンドウのセット
            this.Owner = ownerWindow;

            presenter.Show();

            return this.ShowDialog();
        }

        #endregion

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Assigning DialogResult closes the modal window, and ShowView returns that value.
            this.DialogResult = presenter.Save();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            presenter.Cancel();

            this.DialogResult = false;
        }

        private void HelpCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            presenter.ShowHelp();
        }

        private void HelpCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        { 
            // Always enabled, so the help command bound in this window is never disabled.
            e.CanExecute = true;
        }
        
    }
}
