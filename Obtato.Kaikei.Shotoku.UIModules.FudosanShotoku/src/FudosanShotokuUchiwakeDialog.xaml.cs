/*
 * Modal dialog for adding or editing one real-estate record, delegating data and validation to a
 * presenter that must be supplied through Initialize before ShowView. The window binds to the
 * presenter's current record and toggles the address fields from a checkbox. It copies the kind
 * and use combo text to and from the record on focus changes. On OK it runs the presenter's checks
 * in a fixed order and stops at the first failure. Closing the window strips bindings and child
 * references.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    /// <summary>
    /// FudosanShotokuUchiwakeDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class FudosanShotokuUchiwakeDialog : Window, IFudosanShotokuUchiwakeDialogView
    {
        private IFudosanShotokuUchiwakeDialogPresenter _presenter;
        /// <summary>
        /// Last element that lost keyboard focus inside the grid, captured by
        /// Grid_PreviewLostKeyboardFocus.
        /// </summary>
        private IInputElement _oldFocus;

        public FudosanShotokuUchiwakeDialog()
        {
            this.InitializeComponent();

            this.Name = Obtato.Kaikei.Shotoku.Contract.Properties.Resources.ダイアログ名_不動産一覧登録編集;
        }

        public void Initialize(IFudosanShotokuUchiwakeDialogPresenter presenter)
        {
            _presenter = presenter;
        }

        /// <summary>
        /// Record goes through _presenter, so calling this before Initialize throws
        /// NullReferenceException; the result is true only when Button_OkClick sets DialogResult,
        /// and false when the dialog is closed any other way.
        /// </summary>
        public bool? ShowView(Window ownerWindow, bool isAppend)
        {
            this.Owner = ownerWindow;
            this.DataContext = this.Record;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // isAppend picks the add title; false means an existing record is being edited.
            this.Title = isAppend ? Properties.Resources.Title_Append : Properties.Resources.Title_Edit;

            return this.ShowDialog();
        }

        public Obtato.Kaikei.Shotoku.Data.FudousanDataContract Record
        {
            get
            {
                // Not cached: each access asks the presenter.
                return _presenter.Record;
            }
        }



        /// <summary>
        /// Checked and unchecked both route to DisplayJusho; a checked box means the address
        /// matches the location, so the address is hidden.
        /// </summary>
        private void IsEqualShozaichi_Checked(object sender, RoutedEventArgs e)
        {
            DisplayJusho(this.IsEqualShozaichi.IsChecked);
        }

        private void IsEqualShozaichi_Unchecked(object sender, RoutedEventArgs e)
        {
            DisplayJusho(this.IsEqualShozaichi.IsChecked);
        }

        /// <summary>
        /// 住所の表示を切り替える
        /// </summary>
        /// <param name="hide"></param>
        private void DisplayJusho(bool? hide)
        {
            // A null (indeterminate) checkbox state leaves the fields as they are.
            if (!hide.HasValue)
            {
                return;
            }

            bool display = !hide.Value;

            // 住所を表示しない場合は非アクティブにする
            this.JushoTextBlock.IsEnabled = display;
            // Opacity 0 hides the controls while they keep their layout space, and IsEnabled false
            // keeps them from taking focus or input.
            this.JushoTextBlock.Opacity = display ? 1 : 0;
            this.JushoTextBlockBG.IsEnabled = display;
            this.JushoTextBlockBG.Opacity = display ? 1 : 0;
            this.JushoTextBox.IsEnabled = display;
            this.JushoTextBox.Opacity = display ? 1 : 0;

            if (display)
            {
                this.JushoTextBox.Focus();
            }
        }

        private void Button_OkClick(object sender, RoutedEventArgs e)
        {
            // Focusing the button first takes focus off any text box, so bindings that update on
            // lost focus write the latest text before the presenter validates it.
            this.Button_Ok.Focus();

            // Checks run in this order: property name, location, address, name, then date. The
            // first failure warns and focuses its field, e.g. a blank location with a valid
            // property name focuses shozaichiTextBox and leaves the dialog open.
            if (!_presenter.ValidateBukkenName)
            {
                MessageBox.Show(Properties.Resources.Err_Required, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.bukkenNameTextBox.Focus();
                return;
            }

            if (!_presenter.ValidateShozaichi)
            {
                MessageBox.Show(Properties.Resources.Err_Required, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.shozaichiTextBox.Focus();
                return;
            }

            if (!_presenter.ValidateJusho)
            {
                MessageBox.Show(Properties.Resources.Err_Required, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.JushoTextBox.Focus();
                return;
            }

            if (!_presenter.ValidateName)
            {
                MessageBox.Show(Properties.Resources.Err_Required, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.nameTextBox.Focus();
                return;
            }

            if (!_presenter.ValidateDate)
            {
                MessageBox.Show(Properties.Resources.Err_Date, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.keiyakuKikanEndTextBox.ForceFocus();
                return;
            }

            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            this.DialogResult = true;
        }

        private void Button_HelpClick(object sender, RoutedEventArgs e)
        {
            _presenter.ShowHelp();
        }

        private void kindCombo_LostFocus(object sender, RoutedEventArgs e)
        {
            // Skips focus events raised before the window has finished initializing.
            if (!this.IsInitialized)
            {
                return;
            }

            // The combo's text, typed or chosen, is written to the record and mirrored into
            // kindText.
            this.Record.kind = this.kindCombo.Text;
            this.kindText.Text = this.kindCombo.Text;
        }

        private void kindCombo_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!this.IsInitialized)
            {
                return;
            }

            // On focus the combo is reloaded from the record, so editing starts from the stored
            // value.
            this.kindCombo.Text = this.Record.kind;
            this.kindText.Text = this.Record.kind;
        }

        private void youtoCombo_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!this.IsInitialized)
            {
                return;
            }

            this.youtoCombo.Text = this.Record.youto;
            this.youtoText.Text = this.Record.youto;
        }

        private void youtoCombo_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.IsInitialized)
            {
                return;
            }

            this.Record.youto = this.youtoCombo.Text;
            this.youtoText.Text = this.youtoCombo.Text;
        }

        private void Grid_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            _oldFocus = e.OldFocus;
        }

        private void RestoreFocus()
        {
            if (_oldFocus != null)
            {
                _oldFocus.Focus();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // DependencyObject上のすべての参照切れ、Bindingの掃除を行う
            this.RemoveChildsBindings<DependencyObject>();

            // DependencyObject上のすべてのchildrenの参照切れの掃除を行う
            this.RemoveChildren();
        }
    }
}
