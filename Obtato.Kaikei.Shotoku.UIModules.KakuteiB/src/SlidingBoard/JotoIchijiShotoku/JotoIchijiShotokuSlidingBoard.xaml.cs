/*
 * WPF code-behind for the transfer and occasional income board; it binds to the presenter's
 * BindData and hands commit and help requests to that presenter. Initialize must run before Commit
 * or ExecuteHelpAction, because both use the presenter it stores.
 */
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku
{
    /// <summary>
    /// 総合課税の譲渡所得、一時所得の金額のスライディングボード
    /// </summary>
    public partial class JotoIchijiShotokuSlidingBoard : SlidingBoardCtrlBase, IJotoIchijiShotokuSlidingBoard
    {
        JotoIchijiShotokuPresenter _presenter;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JotoIchijiShotokuSlidingBoard()
        {
            this.InitializeComponent();
        }

        #region Interface ISlidingBoard
        /// <summary>
        /// プレゼンタの初期化
        /// </summary>
        /// <param name="presenter">初期化に使用するプレゼンター</param>
        public void Initialize(IBasePresenter presenter)
        {
            // A presenter of any other type leaves _presenter null, and the next line then throws.
            _presenter = presenter as JotoIchijiShotokuPresenter;

            //バインドの開始
            DataContext = _presenter.BindData;
        }
        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return "総合課税の譲渡所得、一時所得の金額"; }
        }

        /// <summary>
        /// データの確定
        /// </summary>
        /// <returns>True:確定に成功した False:確定に失敗し、確定処理を継続できない</returns>
        public bool Commit()
        {
            // Focus is forced onto the board before saving. A binding that updates on lost focus,
            // the WPF default for TextBox.Text, can then push the last typed value into the view
            // model before Save reads it.
            FocusUtility.ForceFocus(this);

            // 不正整合チェック
            if (!Validate())
                return false;

            _presenter.Save();

            return true;
        }

        /// <summary>
        /// 入力値のチェック
        /// </summary>
        private bool Validate()
        {
            // Every input is accepted, so Commit always reaches Save and returns true.
            return true;
        }

        /// <summary>
        /// キャンセル時の処理
        /// </summary>
        public void Cancel() { }

        /// <summary>
        /// ボードに表示されたときの処理
        /// </summary>
        public void OnLoad()
        {
            FocusUtility.ForceFocus(this.firstElement);
        }

        /// <summary>
        /// ヘルプアクションが存在するかどうか
        /// </summary>
        public bool HasHelpAction
        {
            get { return true; }
        }

        /// <summary>
        /// ヘルプ実行
        /// </summary>
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion
    }
}
