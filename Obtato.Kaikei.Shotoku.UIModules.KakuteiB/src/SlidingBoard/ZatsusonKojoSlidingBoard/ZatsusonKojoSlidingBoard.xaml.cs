/*
 * Code-behind for the casualty-loss deduction board, bound to the presenter's BindData. Binding
 * source updates call Calculate. Commit returns false while a message is open and otherwise runs
 * OkProcess, which focuses the board and asks ErrorCheck. On an error it shows a Yes/No warning
 * that defaults to No. Answering No sends focus to the first NumBox and stops the commit;
 * answering Yes saves despite the error.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard
{
    /// <summary>
    /// ZatsusonKojoSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class ZatsusonKojoSlidingBoard : SlidingBoardCtrlBase, IZatsusonKojoView
    {

        private IZatsusonKojoPresenter _presenter;
        private const string TITLE = "雑損控除額";

        /// <summary>
        /// ZatsusonKojoSlidingBoardクラスの新しいインスタンスを初期化します。
        /// </summary>
        public ZatsusonKojoSlidingBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="presenter"></param>
        public void Initialize(IBasePresenter presenter)
        {
            // The presenter must implement IZatsusonKojoPresenter, or the as-cast gives null and
            // the next line throws.
            _presenter = presenter as IZatsusonKojoPresenter;
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <returns>登録結果</returns>
        private bool OkProcess()
        {
            FocusUtility.ForceFocus(this);

            if (_presenter.ErrorCheck())
            {
                // Only an explicit No stops the commit; any other result falls through to Save.
                if (ShowMessage().Equals(MessageBoxResult.No))
                {
                    // Takes the first NumBox in the visual tree, so the board must contain one or
                    // this line throws. The box is made focusable before Focus so the call can
                    // take effect.
                    var numbox = this.FindVisualChild<Obtato.CommonApp.WPF.Control.Misc.NumBox>();
                    numbox.Focusable = true;
                    numbox.Focus();
                    return false;
                }
            }

            _presenter.Save();
            return true;
        }

        /// <summary>
        /// 金額超えメッセージを表示します
        /// </summary>
        /// <returns></returns>
        protected MessageBoxResult ShowMessage()
        {
            // The text comes from the resource key MSG-KSBS-00010; if the lookup finds no string,
            // null is passed as the message. No is the default button.
            return _messageBox.Show(Window.GetWindow(this),
                TryFindResource("MSG-KSBS-00010") as string,
                ZatsusonKojoSlidingBoard.TITLE,
                MessageBoxButton.YesNo,
                MessageBoxImage.Exclamation,
                MessageBoxResult.No);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this.RemoveChildsBindings();
            this.RemoveChildren();
        }

        #region Implementation of IBoardContent

        /// <summary>
        /// コミット処理
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            // Prevents a second check and a second message while the warning is still open.
            if (_messageBox.IsShowing) //金額超えメッセージが表示されている
            {
                return false;
            }

            return OkProcess();
        }

        /// <summary>
        /// 取り消し処理
        /// </summary>
        public void Cancel()
        {
        }

        public void OnLoad()
        {
            // Focuses the first element directly, without going through FocusUtility.
            this.firstElement.Focus();
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        protected void OnRequestSlideOut()
        {
            if (this.RequestSlideOut != null)
            {
                this.RequestSlideOut(this, new CancelEventArgs(true));
            }
        }

        public string Title
        {
            get { return ZatsusonKojoSlidingBoard.TITLE; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion

        private void Binding_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // Recalculates whenever a bound control pushes a value into BindData.
            _presenter.Calculate();
        }
    }
}
