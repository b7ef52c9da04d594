/*
 * Code-behind for the miscellaneous-income board, which takes its DataContext from the presenter's
 * BindData. Every binding source update calls the presenter's Calculate, so the totals follow the
 * input. Commit refuses while the shared message box is open, moves focus onto the board and asks
 * the presenter to Check. On failure it shows the birth-date warning and returns focus to the
 * first field; otherwise it saves. Cancel does nothing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard
{
    /// <summary>
    /// ZatsuShotokuSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class ZatsuShotokuSlidingBoard : SlidingBoardCtrlBase, IZatsuShotokuView
    {
        private IZatsuShotokuPresenter _presenter;
        private const string TITLE = "雑所得の金額";
        private const string MSG_KSBMI_00010 = "生年月日が入力されていないため、公的年金等の雑所得の金額が正しくない場合があります。公的年金等の収入金額がある場合は、必ず生年月日を設定してください。";

        /// <summary>
        /// ZatsuShotokuSlidingBoardの新しいインスタンスを初期化します
        /// </summary>
        public ZatsuShotokuSlidingBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="presenter"></param>
        public void Initialize(IBasePresenter presenter)
        {
            // The presenter must implement IZatsuShotokuPresenter; otherwise the as-cast yields
            // null and the next line throws.
            _presenter = presenter as IZatsuShotokuPresenter;
            this.DataContext = _presenter.BindData;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this.RemoveChildsBindings();
            this.RemoveChildren();
        }

        /// <summary>
        /// 生年月日未入力メッセージを表示します
        /// </summary>
        protected void ShowMessage()
        {
            _messageBox.Show(Window.GetWindow(this),
                ZatsuShotokuSlidingBoard.MSG_KSBMI_00010,
                ZatsuShotokuSlidingBoard.TITLE,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// コミット処理
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            // While a message is open, Commit returns false at once rather than running the check
            // again and opening a second box.
            if (_messageBox.IsShowing) //メッセージが表示されている
            {
                return false;
            }

            // Moving focus to the board takes it off the field being edited before the check reads
            // BindData.
            FocusUtility.ForceFocus(this);

            if (!_presenter.Check())
            {
                ShowMessage();
                // Returning false reports the commit as not done, with focus back on the first
                // input.
                FocusUtility.ForceFocus(firstElement);
                return false;
            }

            _presenter.Save();
            return true;
        }

        /// <summary>
        /// 取り消し処理
        /// </summary>
        public void Cancel()
        {
        }

        public void OnLoad()
        {
            FocusUtility.ForceFocus(this.firstElement);
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        protected void OnRequestSlideOut()
        {
            if (this.RequestSlideOut != null)
            {
                // The event arguments start with Cancel set to true.
                this.RequestSlideOut(this, new CancelEventArgs(true));
            }
        }

        public string Title
        {
            get { return ZatsuShotokuSlidingBoard.TITLE; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        private void Binding_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Recalculates on each value a control pushes into BindData.
            _presenter.Calculate();
        }
    }
}
