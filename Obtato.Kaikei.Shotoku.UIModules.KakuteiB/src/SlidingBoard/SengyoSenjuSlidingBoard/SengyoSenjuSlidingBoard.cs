/*
 * WPF sliding board for the 事業専従者 section, bound directly to the presenter's BindData rather than
 * to the presenter. Binding SourceUpdated handlers call Calculate after each edit. Commit is
 * blocked while a message box is open. Otherwise it moves focus to the board and runs two checks
 * in order, first the deduction limit and then the clash with a spouse deduction. Each failure
 * shows an OK message and refocuses the first input. Save runs only when both checks pass.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SengyoSenjuSlidingBoard {
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
    using Obtato.Kaikei.Shotoku.Library.ToolKit;
    using Obtato.Kaikei.Shotoku.Library.UI;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
    using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

    public partial class SengyoSenjuSlidingBoard : SlidingBoardCtrlBase, ISengyoSenjuView, IRequestableContent {

        private ISengyoSenjuPresenter _presenter;

        /// <summary>
        /// The stated caps are 86万円 for 夫 or 妻 and 50万円 otherwise; the check itself is the
        /// presenter's ErrorCheck.
        /// </summary>
        private const string MSG_KSBFE_00010 = "事業専従者控除額が上限を超えています。\n［続柄］が「夫」または「妻」の場合は 86 万円、" +
                "それ以外の続柄の場合は 50 万円以下の金額を入力してください。";

        private const string MSG_KSBFE_00011 = "事業専従者控除と配偶者（特別）控除は同時に受けることができません。\n入力内容を見直してください。";

        public bool is青色申告 { get; private set; }

        public SengyoSenjuSlidingBoard() {
            this.InitializeComponent();
        }

        public void Initialize(IBasePresenter presenter) {

            this._presenter = presenter as ISengyoSenjuPresenter;

            this.DataContext = this._presenter.BindData;

            // Unboxing to bool throws if the IsAoiro resource is missing or is not a bool.
            this.is青色申告 = (bool)AppResourceHelper.Get("IsAoiro");
        }

        private bool OkProcess() {

            // The limit check comes first, so the spouse-clash message appears only once amounts
            // are within the caps.
            if (this._presenter.ErrorCheck()) {
                this.ShowMessage(MSG_KSBFE_00010);
                // Focusing firstElement and then moving Next puts the cursor on the control after
                // it.
                this.firstElement.Focus();
                this.firstElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                return false;
            }

            if (this._presenter.ErrorCheck配偶者控除あり()) {
                this.ShowMessage(MSG_KSBFE_00011);
                this.firstElement.Focus();
                this.firstElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                return false;
            }

            this._presenter.Save();

            return true;
        }

        protected MessageBoxResult ShowMessage(string msg) {

            return this._messageBox.Show(
                Window.GetWindow(this)
                , msg
                , this.Title
                , MessageBoxButton.OK
                , MessageBoxImage.Hand
                , MessageBoxResult.OK
                );
        }

        private void Window_Closed(object sender, System.EventArgs e) {
            this.RemoveChildsBindings<DependencyObject>();
            this.RemoveChildren();
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// The args start with Cancel set to true.
        /// </summary>
        protected void OnRequestSlideOut() {
            if (this.RequestSlideOut != null) {
                this.RequestSlideOut(this, new CancelEventArgs(true));
            }
        }

        public bool Commit() {

            if (this._messageBox.IsShowing == true) {
                return false;
            }

            // Focus is moved onto the board before validation runs.
            FocusUtility.ForceFocus(this);

            return this.OkProcess();
        }

        public void Cancel() {
        }

        public void OnLoad() {
            this.firstElement.Focus();
        }

        public string Title {
            get {
                return "事業専従者に関する事項";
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

        private void Binding_SourceUpdated(object sender, DataTransferEventArgs e) {
            this._presenter.Calculate();
        }

        private void TenkiCheck_SourceUpdated(object sender, DataTransferEventArgs e) {

            // The flag is set only when 決算書から転記 has just become true, before Calculate, so SumUp
            // sees it. Unchecking leaves the flag unchanged.
            if (((申告書B_ダイアログ事業専従者_V3_0)this._presenter.BindData).決算書から転記) {
                ((申告書B_ダイアログ事業専従者_V3_0)this._presenter.BindData).初期化実施フラグ = true;
            }
            this._presenter.Calculate();
        }
    }
}
