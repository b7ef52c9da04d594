/*
 * Code-behind for the total income sliding board. Initialize stores the presenter and makes it the
 * DataContext, so the XAML bindings read the presenter's members. Leaving a numeric box or
 * toggling an overwrite control asks the presenter to recalculate. Commit moves focus away first
 * and then saves through the presenter. On unload, bindings and child elements are removed.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuKingakuGoukeiSlidingBoard
{
    /// <summary>
    /// ShotokuKingakuGoukeiSlidingBoard.xaml の相互作用ロジック
    /// </summary>
    public partial class ShotokuKingakuGoukeiSlidingBoard : UserControl, IShotokuKingakuGoukeiView, IBaseView, Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer.IBoardContent
    {
        private IShotokuKingakuGoukeiPresenter _presenter;

        public void Initialize( IBasePresenter presenter )
        {
            // The as cast yields null for a presenter of another type; every later call through
            // _presenter then fails.
            _presenter = presenter as IShotokuKingakuGoukeiPresenter;
            DataContext = _presenter;
        }

        public bool Commit()
        {
            // Moving focus off the field being edited raises its LostFocus before Save runs, which
            // lets that edit reach the presenter.
            FocusUtility.MoveKeyboardFocusToNext( (FrameworkElement)this );

            return _presenter.Save();
        }

        public void Cancel()
        {
        }

        public void OnLoad()
        {
            // Focus goes to whichever of the two loss fields is visible. Focusable is turned on
            // only for the Focus call and turned off again afterwards, so neither field can take
            // focus later.
            if( 譲渡損失1first.IsVisible )
            {
                譲渡損失1first.Focusable = true;
                譲渡損失1first.Focus();
            }
            else
            {
                譲渡損失2first.Focusable = true;
                譲渡損失2first.Focus();
            }
            譲渡損失1first.Focusable = false;
            譲渡損失2first.Focusable = false;
        }

        public string Title
        {
            get { return "所得金額の合計額"; }
        }

        public bool HasHelpAction { get { return true; } }
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        public ShotokuKingakuGoukeiSlidingBoard()
        {
            InitializeComponent();
        }

        private void NumBox_LostFocus( object sender, RoutedEventArgs e )
        {
            _presenter.Calculate();
        }

        // unload 時に binding を全部クリアする
        private void UserControl_Unloaded( object sender, RoutedEventArgs e )
        {
            // Clears the bindings on the board's child elements before removing them, so the
            // unloaded controls no longer reference the presenter.
            VisualUtility.RemoveChildsBindings<DependencyObject>( this ); // ボディ部
            VisualUtility.RemoveChildren(this);
        }

        private void OverwriteControl_IsCheckedChanged( object sender, System.EventArgs e )
        {
            _presenter.Calculate();
        }
    }
}
