/*
 * Code-behind for the unlisted-share small-dividend board. It binds to the BindData of the
 * presenter passed to Initialize and calls Calculate whenever a binding updates its source. Commit
 * takes focus onto the board itself and then saves through the presenter. OnLoad focuses
 * firstElement, and help goes to the presenter's ShowHelp.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouSlidingBoard
{
    /// <summary>
    /// Interaction logic for HaitouSlidingBoard.xaml
    /// </summary>
    public partial class HaitouSlidingBoard : UserControl, IHaitouView
    {
        private IHaitouPresenter _presenter;

        public HaitouSlidingBoard()
        {
            this.InitializeComponent();
        }
        #region IBaseView メンバー

        public void Initialize(IBasePresenter presenter)
        {
            // A presenter of any other type than IHaitouPresenter leaves _presenter null, and
            // BindData access then throws.
            _presenter = presenter as IHaitouPresenter;
            DataContext = _presenter.BindData;
        }

        #endregion

        #region 画面破棄
        private void Window_Closed(object sender, EventArgs e)
        {
            VisualUtility.RemoveChildsBindings(this);
            VisualUtility.RemoveChildren(this);
        }
        #endregion

        #region IBaseView メンバー

        public bool Commit()
        {
            // 最後のコンボボックスのソースを更新する為に、フォーカスを移す。
            FocusUtility.ForceFocus(this);

            // Runs after focus has moved, and its return value is discarded; Commit returns true
            // unconditionally.
            _presenter.Save();

            return true;
        }

        /// <summary>
        /// Left empty because unsaved edits live only on the presenter's clone.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion

        #region IBaseView メンバー

        public void OnLoad()
        {
            // 画面を開いたらフォーカスを移す
            FocusUtility.ForceFocus(firstElement);
        }

        #endregion

        #region IRequestableContent メンバー

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// Raises the event with Cancel initially true. When no handler is attached, it does
        /// nothing.
        /// </summary>
        protected void OnRequestSlideOut()
        {
            if (this.RequestSlideOut != null)
            {
                this.RequestSlideOut(this, new CancelEventArgs(true));
            }
        }

        #endregion

        public string Title
        {
            get { return "非上場株式の少額配当等"; }
        }

        #region IRequestableContent メンバー

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        #endregion

        /// <summary>
        /// ソース更新
        /// </summary>
        private void Binding_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Recalculates 特例 after each pushed value, so the total shown follows every edit.
            _presenter.Calculate();
        }
    }
}
