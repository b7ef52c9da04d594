/*
 * Hosts the add-data dialog window and hands its decisions to the presenter. Initialize must run
 * before ShowView: it links the presenter and the view in both directions, binds the model and
 * sets the title. OK closes the dialog with true only when the presenter's check passes. Otherwise
 * a message is shown and the dialog stays open.
 */
using System.Windows;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using System.Text.RegularExpressions;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog
{
    /// <summary>
    /// AddDataDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class AddDataDialogView : Window, IAddDataDialogView
    {
        protected IAddDataDialogPresenter presenter;

        public AddDataDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        /// <param name="presenter">プレゼンター インスタンス</param>
        public void Initialize(IAddDataDialogPresenter presenter)
        {
            this.presenter = presenter;
            this.presenter.View = this;

            DataContext = presenter.Model;

            Title = this.presenter.Model.GetTitle();
        }

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        /// <param name="ownerWindow">オーナーウィンドウ</param>
        public bool? ShowView(Window ownerWindow)
        {
            Owner = ownerWindow;

            presenter.Show();

            // ShowDialog blocks until DialogResult is set, and that value is returned to the
            // caller.
            return ShowDialog();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (presenter.DataCheck())
            {
                DialogResult = true;
            }
            else
            {
                MessageUtil.MSG065();
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter only moves focus to the OK button; it does not press it.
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

        // 半角数字以外入力不可
        private void 本支店等区分番号TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled drops the typed text. IsMatch succeeds if any digit appears, so "5"
            // passes, "a" is rejected, and a multi-character composition such as "5a" also passes.
            Regex regex = new Regex("[0-9]");
            e.Handled = !regex.IsMatch(e.Text);
        }
    }
}
