using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha
{
    /// <summary>
    /// The board for spouses and relatives with retirement income (退職所得のある配偶者・親族に関する事項).
    /// </summary>
    public partial class TaishokuShotokuHaigushaSlidingBoard : SlidingBoardCtrlBase, ITaishokuShotokuHaigushaSlidingBoard
    {
        private ITaishokuShotokuHaigushaPresenter _presenter;

        public TaishokuShotokuHaigushaSlidingBoard()
        {
            InitializeComponent();
        }

        public void Initialize(IBasePresenter presenter)
        {
            this._presenter = presenter as ITaishokuShotokuHaigushaPresenter;
            this.DataContext = this._presenter.BindData;
        }

        public bool Commit()
        {
            if (_messageBox.IsShowing) return false;

            this._dg.CommitEdit();
            try
            {
                this._presenter.Validate();
            }
            catch (TaishokuShotokuHaigushaException e)
            {
                _messageBox.Show(Window.GetWindow(this), "必須項目が入力されていません。", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                this._dg.SelectedIndex = e.ErrorRow;
                return false;
            }
            this._presenter.Save();
            return true;
        }

        public void Cancel()
        {
        }

        public void OnLoad()
        {
            this._dg.Focus();
        }

        public string Title
        {
            get { return "退職所得のある配偶者・親族に関する事項"; }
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
