/*
 * Hosts the previous-employment dialog. Initialize must run before ShowView: it links the
 * presenter and the view in both directions, binds the window to the model's 前職Model and sets the
 * title. OK takes DialogResult from the presenter's Save, and Cancel has the presenter reload the
 * model before closing with false. Enter moves focus to the OK button, and F1 or the help button
 * opens help.
 */
using System.Windows;
using System.Windows.Input;

namespace Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog
{
    /// <summary>
    /// ZenshokuInputDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class ZenshokuInputDialogView : Window, IZenshokuInputDialogView
    {
        protected IZenshokuInputDialogPresenter presenter;

        public ZenshokuInputDialogView()
        {
            InitializeComponent();
        }

        public void Initialize(IZenshokuInputDialogPresenter presenter)
        {
            this.presenter = presenter;
            this.presenter.View = this;

            // Binds to 前職Model, so Load must already have run on the model.
            DataContext = presenter.Model.前職Model;

            Title = this.presenter.Model.GetTitle();
        }

        public bool? ShowView(Window ownerWindow)
        {
            Owner = ownerWindow;

            presenter.Show();

            return ShowDialog();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = presenter.Save();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            presenter.Cancel();
            DialogResult = false;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                okButton.Focus();
            }
            else if (e.Key == Key.F1)
            {
                presenter.ShowHelp();
            }
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            presenter.ShowHelp();
        }
    }
}
