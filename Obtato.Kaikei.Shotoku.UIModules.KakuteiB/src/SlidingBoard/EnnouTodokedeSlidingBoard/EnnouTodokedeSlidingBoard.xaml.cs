/*
 * WPF control for the deferred-payment board. Initialize takes the presenter and binds its
 * BindData as the DataContext. Losing focus on the amount box makes the presenter recalculate, and
 * Commit moves focus away before calling Save. Initialize must run before any member that uses
 * _presenter. OnLoad picks its focus target by whether the editable amount box is visible, and
 * closing the window removes bindings and child controls.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.Commands;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.EnnouTodokedeSlidingBoard
{
    /// <summary>
    /// 延納届出スライディングボードのビュー
    /// </summary>
    public partial class EnnouTodokedeSlidingBoard : UserControl, IEnnouTodokedeView
    {
        /// <summary>
        /// Stays null until Initialize runs; every member that forwards to the presenter
        /// dereferences it.
        /// </summary>
        private IEnnouTodokedePresenter _presenter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnnouTodokedeSlidingBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// IBoardContent.Init()
        /// </summary>
        public void Initialize(IBasePresenter presenter)
        {
            // The presenter must implement IEnnouTodokedePresenter; otherwise the cast yields null
            // and the next line throws.
            _presenter = presenter as IEnnouTodokedePresenter;

            // コントロールにバインド
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// 延納届出額のフォーカス喪失イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // 計算処理を行う
            _presenter.Calculate();
        }

        /// <summary>
        /// ウィンドウが閉じられた時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, System.EventArgs e)
        {
            // Bindings are removed first, while the descendants are still in the tree and can be
            // reached; only then are the children removed.
            this.RemoveChildsBindings<DependencyObject>();
            this.RemoveChildren();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>true:正常に保存した場合</returns>
        public bool Commit()
        {
            // Moving focus away first lets a value still being edited in the focused control reach
            // BindData through its focus-loss handling before Save reads it.
            FocusUtility.MoveKeyboardFocusToNext(this);

            _presenter.Save();

            // The result of Save is ignored, so Commit always reports success.
            return true;
        }

        /// <summary>
        /// 何もしない。
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// Fromが開かれた時に呼ばれるイベント
        /// </summary>
        public void OnLoad()
        {
            // Whether the box or the block is visible is decided by the XAML; this only picks
            // which one receives focus.
            if (NumBox_延納届出額.Visibility == Visibility.Visible)
            {
                // フォカーシブルにしないと右クリックメニューが無効になってしまうため
                this.Focusable = true;
                FocusUtility.ForceFocus(NumBox_延納届出額);
            }
            else
            {
                // The read-only block is made focusable first so that Focus can land on it.
                NumBlock_延納届出額.Focusable = true;
                NumBlock_延納届出額.Focus();
            }
        }

        /// <summary>
        /// スライディングボードのタイトル
        /// </summary>
        public string Title
        {
            // The fixed text shown as the board's header.
            get { return "延納の届出"; }
        }

        /// <summary>
        /// ヘルプボタンの表示可否
        /// </summary>
        public bool HasHelpAction
        {
            get
            {
                // Always true, so the help button is always offered and ExecuteHelpAction may be
                // called.
                return true;
            }
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }
    }
}
