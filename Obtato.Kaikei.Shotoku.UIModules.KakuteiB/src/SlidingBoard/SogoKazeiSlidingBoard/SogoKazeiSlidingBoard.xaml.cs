/*
 * Code-behind for the transfer income sliding board. Initialize stores the presenter and makes it
 * the DataContext. Input boxes whose LostFocus is wired here trigger Calculate. Commit moves
 * keyboard focus onward and then calls Save. Closing the window clears bindings and child
 * elements, and the help button goes to the presenter's ShowHelp.
 */
using System;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SogoKazeiSlidingBoard
{
    /// <summary>
    /// SogoKazeiSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class SogoKazeiSlidingBoard : UserControl, ISogoKazeiView
    {
        #region Constructor

        /// <summary>
        /// 初期化。
        /// </summary>
        public SogoKazeiSlidingBoard()
        {
            InitializeComponent();
        }

        #endregion

        #region IBaseView メンバ

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="presenter">プレゼンタ。</param>
        public void Initialize(IBasePresenter presenter)
        {
            // プレゼンタ受領
            _presenter = presenter as ISogoKazeiPresenter;
            // Unlike the one-time income board, the DataContext is the presenter itself, so markup
            // paths resolve against the presenter's properties. If the presenter is not an
            // ISogoKazeiPresenter, _presenter is null and later calls throw.
            this.DataContext = _presenter;
        }


        /// <summary>
        /// スライドイン時
        /// </summary>
        public void OnLoad()
        {
            FocusUtility.ForceFocus(this.firstElement);
        }

        /// <summary>
        /// NumBox_LostFocus
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Recalculates the presenter's working return whenever a control using this handler
            // loses focus.
            this._presenter.Calculate();
        }

        /// <summary>
        /// ウインドウが閉じられた時。
        /// </summary>
        /// <param name="sender">sender。</param>
        /// <param name="e">e。</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Bindings are cleared before the children are removed from the board.
            VisualUtility.RemoveChildsBindings<DependencyObject>(this);
            VisualUtility.RemoveChildren(this);
        }

        /// <summary>
        /// 項目が確定された時。
        /// </summary>
        /// <returns>確定するか否か。</returns>
        public bool Commit()
        {
            // Moving focus to the next element takes it off the current box, which fires
            // NumBox_LostFocus if that box uses it and lets a focus-loss binding write its value
            // before Save.
            FocusUtility.MoveKeyboardFocusToNext(this);
            this._presenter.Save();

            // Commit always accepts, whatever Save returns.
            return true;
        }

        /// <summary>
        /// Does nothing; edits are only handed on through Commit.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region IRequestableContent メンバ

        /// <summary>
        /// スライドアウト要求
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// スライドアウト要求発行
        /// </summary>
        protected void OnRequestSlideOut()
        {
            if (RequestSlideOut != null)
            {
                // The arguments start out cancelled, which keeps this view from being discarded
                // when the board slides out.
                RequestSlideOut(this, new System.ComponentModel.CancelEventArgs(true));
            }
        }

        #endregion

        #region IBoardContent メンバ

        /// <summary>
        /// タイトルバーの文字列を取得します。
        /// </summary>
        /// <value>タイトルバーの文字列。</value>
        public string Title
        {
            get { return "総合課税の譲渡所得の金額"; }
        }

        /// <summary>
        /// ヘルプボタンが利用可能な場合、Trueを返します。
        /// </summary>
        public bool HasHelpAction
        {
            get { return true; }
        }

        /// <summary>
        /// ヘルプボタンの処理
        /// </summary>
        public void ExecuteHelpAction()
        {
            // Help goes through the presenter, which also writes the operation log.
            this._presenter.ShowHelp();
        }

        #endregion

        #region Field

        /// <summary>
        /// プレゼンタ
        /// </summary>
        private ISogoKazeiPresenter _presenter;

        #endregion
    }
}
