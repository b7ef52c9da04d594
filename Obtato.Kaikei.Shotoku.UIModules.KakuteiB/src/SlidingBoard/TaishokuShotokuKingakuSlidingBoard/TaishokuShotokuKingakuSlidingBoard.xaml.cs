using System;
using System.ComponentModel;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard
{
    /// <summary>
    /// The retirement income board: leaving a field recalculates the copy, and Commit writes it into the return.
    /// </summary>
    public partial class TaishokuShotokuKingakuSlidingBoard : SlidingBoardCtrlBase, ITaishokuShotokuKingakuView
    {
        private ITaishokuShotokuKingakuPresenter _presenter;

        public TaishokuShotokuKingakuSlidingBoard()
        {
            InitializeComponent();
        }

        public void Initialize(IBasePresenter presenter)
        {
            this._presenter = presenter as ITaishokuShotokuKingakuPresenter;
            this.DataContext = this._presenter.BindData;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            VisualUtility.RemoveChildsBindings(this);
            VisualUtility.RemoveChildren(this);
        }

        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this._presenter.Calculate();
        }

        public bool Commit()
        {
            FocusUtility.MoveKeyboardFocusToNext(this);
            return this._presenter.Save();
        }

        public void Cancel()
        {
        }

        public void OnLoad()
        {
            FocusUtility.ForceFocus(this.firstElement);
        }

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        public string Title
        {
            get { return "退職所得の金額"; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }
    }
}
