/*
 * Code-behind for the one-time income sliding board. Initialize binds the view to the presenter's
 * BindData. Each binding source update calls Calculate. Commit moves focus onto the board and then
 * calls Save. Closing the window strips bindings and child elements, and the help button goes to
 * the presenter's ShowHelp.
 */
using System;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ItijiShotokuSlidingBoard
{
    /// <summary>
    /// ItijiShotokuSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class ItijiShotokuSlidingBoard : UserControl, IItijiShotokuView
    {
        #region Constructor

        /// <summary>
        /// 初期化。
        /// </summary>
        public ItijiShotokuSlidingBoard()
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
            // The presenter must implement IItijiShotokuPresenter; otherwise the as cast yields
            // null and the next line throws.
            _presenter = presenter as IItijiShotokuPresenter;
            // The DataContext is the income data object itself, so bindings in the markup address
            // its members directly.
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// ウインドウが閉じられた時。
        /// </summary>
        /// <param name="sender">sender。</param>
        /// <param name="e">e。</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Bindings are removed first and then the children, detaching the visual tree from
            // BindData when the window closes.
            VisualUtility.RemoveChildsBindings<System.Windows.DependencyObject>(this);
            VisualUtility.RemoveChildren(this);
        }

        /// <summary>
        /// 項目が確定された時。
        /// </summary>
        /// <returns>確定するか否か。</returns>
        public bool Commit()
        {
            // Focus moves onto the board and off any input box, so a binding that updates its
            // source on focus loss writes its last value before Save reads BindData.
            FocusUtility.ForceFocus(this);

            this._presenter.Save();

            // Commit always accepts; the result of Save is not checked.
            return true;
        }

        /// <summary>
        /// Does nothing: edits stay on BindData, and only Commit passes them to Save.
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// スライドイン時
        /// </summary>
        public void OnLoad()
        {
            // Puts keyboard focus in the first input each time the board slides in.
            FocusUtility.ForceFocus(this.firstElement);
        }

        #endregion

        #region IRequestableContent メンバ

        /// <summary>
        /// スライドアウト要求
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// 要求の発行。
        /// </summary>
        protected void OnRequestSlideOut()
        {
            if (RequestSlideOut != null)
            {
                // CancelEventArgsにすることで、スライド解除時にビューが破棄されないようにしています。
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
            get { return "一時所得の金額"; }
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
            this._presenter.ShowHelp();
        }

        #endregion

        #region フィールド

        /// <summary>
        /// プレゼンタ
        /// </summary>
        private IItijiShotokuPresenter _presenter;

        #endregion

        /// <summary>
        /// Runs when a binding that raises source-updated notifications writes a value into
        /// BindData, so the copy is recalculated after each accepted edit.
        /// </summary>
        private void Binding_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            this._presenter.Calculate();
        }
    }
}
