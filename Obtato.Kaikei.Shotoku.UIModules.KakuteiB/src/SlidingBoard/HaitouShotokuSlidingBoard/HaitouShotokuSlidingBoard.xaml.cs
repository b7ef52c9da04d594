/*
 * Code-behind for the dividend income board. Initialize takes the presenter and binds the XAML to
 * its BindData. Each binding source update calls Calculate, so 配当所得金額 follows the inputs. Commit
 * forces focus onto the board before calling Save, OnLoad focuses firstElement, and help requests
 * go to the presenter's ShowHelp.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouShotokuSlidingBoard
{
    /// <summary>
    /// Interaction logic for HaitouShotokuSlidingBoard.xaml
    /// </summary>
    public partial class HaitouShotokuSlidingBoard : UserControl, IHaitouShotokuView
    {
        private IHaitouShotokuPresenter _presenter;

        public HaitouShotokuSlidingBoard()
        {
            this.InitializeComponent();
        }
        #region IBaseView メンバー

        public void Initialize(IBasePresenter presenter)
        {
            // Must run before the other members. A presenter that is not an
            // IHaitouShotokuPresenter leaves _presenter null, and the next line throws.
            _presenter = presenter as IHaitouShotokuPresenter;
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

            // Save's result is ignored, so Commit always reports true.
            _presenter.Save();

            return true;
        }

        /// <summary>
        /// Nothing to undo here: edits sit on the presenter's dialog clone and reach the return
        /// only through Save.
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
        /// Handlers receive CancelEventArgs whose Cancel starts as true. With no subscriber nothing
        /// is raised.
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
            get { return "配当所得の金額"; }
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
            // SourceUpdated fires after the new value has been written into BindData, so Calculate
            // reads the edited value.
            _presenter.Calculate();
        }
    }
}
