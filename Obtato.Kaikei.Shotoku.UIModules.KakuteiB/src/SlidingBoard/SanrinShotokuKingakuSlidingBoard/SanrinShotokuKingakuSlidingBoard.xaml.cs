/*
 * View for the 山林所得金額の計算 sliding board. Its DataContext is the presenter itself, and each NumBox
 * focus loss calls Calculate. Commit moves focus to the next control before saving, and help goes
 * to the presenter. Initialize must run before the other members, since they use _presenter.
 */
using System.Windows.Controls;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SanrinShotokuKingakuSlidingBoard
{
	/// <summary>
	/// 山林所得金額の計算ｽﾗｲﾃﾞｨﾝｸﾞﾎﾞｰﾄﾞ.xaml の相互作用ロジック
	/// </summary>
	public partial class SanrinShotokuKingakuSlidingBoard : UserControl, ISanrinShotokuKingakuView
    {
		private ISanrinShotokuKingakuPresenter _presenter;

		public SanrinShotokuKingakuSlidingBoard()
		{
			InitializeComponent();
		}

        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this._presenter.Calculate();
        }

		#region Implementation of IRequestableContent

        public bool Commit()
        {
            // Moving focus first makes a box still being edited lose focus, so its LostFocus
            // recalculation runs before Save.
            FocusUtility.MoveKeyboardFocusToNext(this);

            // Commit returns the presenter's Save result instead of a fixed true.
            return this._presenter.Save();
        }

		public void Cancel()
		{
		}

        public void OnLoad()
        {
            FocusUtility.ForceFocus(収入金額);
        }
		#endregion

        #region IBaseView メンバ

        public string Title
        {
            get { return "山林所得金額の計算"; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }

        #endregion

        public void Initialize(IBasePresenter presenter)
        {
            this._presenter = presenter as ISanrinShotokuKingakuPresenter;

            // Bindings resolve against the presenter, so their paths start from its properties
            // such as BindData.
            this.DataContext = this._presenter;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            VisualUtility.RemoveChildsBindings(this);
            // Bindings are cleared before the children are removed when the control unloads.
            VisualUtility.RemoveChildren(this);
        }
    }
}
