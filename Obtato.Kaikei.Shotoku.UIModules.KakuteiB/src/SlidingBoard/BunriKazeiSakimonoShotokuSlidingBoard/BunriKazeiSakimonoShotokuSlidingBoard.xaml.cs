/*
 * Hosts the futures-trading income board, binding it to the presenter's view model and handing
 * save and help to the presenter. Initialize must run before OnLoad, Commit or help, since they
 * all read _presenter. OnLoad picks the starting focus from the view model's transfer flag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    /// <summary>
    /// BunriKazeiSakimonoShotokuSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class BunriKazeiSakimonoShotokuSlidingBoard : UserControl, IBunriKazeiSakimonoShotokuView, IRequestableContent
    {
        private BunriKazeiSakimonoShotokuPresenter _presenter;

        public BunriKazeiSakimonoShotokuSlidingBoard()
        {
            InitializeComponent();
        }

        public void Initialize(IBasePresenter presenter)
        {
            _presenter = presenter as BunriKazeiSakimonoShotokuPresenter;
            this.DataContext = _presenter.ViewModel;
        }

        /// <summary>
        /// Focus is moved so that the field being edited pushes its value through its binding
        /// before Save; the commit always reports success.
        /// </summary>
        public bool Commit()
        {
            //F1キー押下時はGotFocus発生しないのでここでフォーカスをきめる
            //値が更新されないのでフォーカスを移動
            FocusUtility.MoveKeyboardFocusToNext(this);

            _presenter.Save();
            return true;
        }

        public void Cancel()
        {
            //特に何もしない
        }
        #region IRequestableContent メンバ

        public void OnLoad()
        {
            //データを表示し終わった上で行う必要があるのでここでやる
            if (_presenter.ViewModel.転記_有効チェック) {
                //確定申告書付表から転記する場合は初期フォーカスをチェックボックスに
                確定申告書付表または計算明細書から転記.Focusable = true;
                確定申告書付表または計算明細書から転記.Focus();
            } else {
                // When no transfer is possible, ForceFocus is used so that input starts at the
                // income amount box.
                FocusUtility.ForceFocus(収入金額);
            }
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;
        protected void OnRequestSlideOut()
        {
            if (this.RequestSlideOut != null) {
                // The event is raised with Cancel already set to true.
                this.RequestSlideOut(this, new CancelEventArgs(true));
            }
        }

        #endregion

        public string Title
        {
            get { return "分離課税の先物取引の所得等金額の計算"; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }
    }
}
