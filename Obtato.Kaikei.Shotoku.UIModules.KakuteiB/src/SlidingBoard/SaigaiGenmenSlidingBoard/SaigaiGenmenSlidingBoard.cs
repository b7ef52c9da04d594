/*
 * WPF sliding board that edits the disaster-reduction amounts through SaigaiGenmenPresenter, which
 * is also its DataContext. Grid focus loss and checkbox toggles call Calculate so totals refresh
 * while editing. Commit does nothing while a message box is open. When ErrorCheck reports an
 * amount error, it asks a Yes/No question with No as the default and saves only on Yes. Closing
 * the window strips child bindings and children.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SaigaiGenmenSlidingBoard {
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UI;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

    public partial class SaigaiGenmenSlidingBoard : SlidingBoardCtrlBase, ISaigaiGenmenView {

        private ISaigaiGenmenPresenter _presenter;

        private const string TITLE = "災害減免額";

        public SaigaiGenmenSlidingBoard() {
            this.InitializeComponent();
        }

        public void Initialize(IBasePresenter presenter) {
			// The as cast yields null for any other presenter type, and later calls such as
			// Calculate would then throw.
			this._presenter = presenter as ISaigaiGenmenPresenter;
			this.DataContext = this._presenter;
		
		}

        private void XamDataGrid_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            this._presenter.Calculate();
        }

        private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e) {
            this._presenter.Calculate();
        }

        private void CheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e) {
            this._presenter.Calculate();
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {

            this.CheckBox_災害減免額.Focus();
        }

        private void Window_Closed(object sender, System.EventArgs e) {
            // Bindings are removed before the children, while the child elements are still
            // reachable.
            this.RemoveChildsBindings<DependencyObject>();
            this.RemoveChildren();
        }

        public bool Commit() {

            // Returning false while a message box is already showing keeps a second Commit from
            // stacking another dialog.
            if (this._messageBox.IsShowing == true) {
                return false;
            }

            var messageReuslt = MessageBoxResult.None;

            if (this._presenter.ErrorCheck()) {
                // No is the default button, so accepting the prompt without choosing keeps the
                // board open and nothing is saved.
                messageReuslt = this._messageBox.Show(
                    Window.GetWindow(this)
                    , (string)TryFindResource("MSG-KSBS-00010")
                    , TITLE
                    , MessageBoxButton.YesNo
                    , MessageBoxImage.Exclamation
                    , MessageBoxResult.No
                    );
                if (messageReuslt.Equals(MessageBoxResult.No)) {
                    return false;
                }
            }
            // The result of Save is not checked, and Commit reports success after it.
            this._presenter.Save();
            return true;
        }

        public void Cancel() {
        }

        public void OnLoad() {

            this.CheckBox_災害減免額.Focus();
        }

        public string Title {
            get {
                return TITLE;
            }
        }

        public bool HasHelpAction {
            get {
                return true;
            }
        }

        public void ExecuteHelpAction() {
            this._presenter.ShowHelp();
        }
    }
}
