/*
 * Code-behind for the page 4_1 input layer. BindData stores the presenter and makes its BindData
 * object the DataContext. When the layer loads or becomes visible, it focuses the control named
 * first, unless the view presenter resolved from the presenter's container sets DenyFocusControl.
 * Canvas handlers open the basic settings board, or a typed sliding board, on a mouse click or on
 * a key that ImeHelper.IsSpaceKey accepts. Enter or Return moves focus forward, or backward with
 * Shift. The click and key handlers use _presenter and Page directly, so BindData and Page must be
 * set before they fire.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiHaitouShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiJoutoShotokuKingaku;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SanrinShotokuKingakuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Set only by BindData; stays null until then, which the focus handlers check for and
        /// skip.
        /// </summary>
        KakuteiBPage4_1Presenter _presenter;
        /// <summary>
        /// Cast to KakuteiBPage4_1 wherever Paper is needed, so it must hold that concrete type
        /// when a board is opened.
        /// </summary>
        public IKakuteiBPage4_1 Page { get; set; }

        public InputLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage4_1Presenter presenter)
        {
            _presenter = presenter;
            DataContext = _presenter.BindData;
        }

        /// <summary>
        /// Runs for every dependency property change, but only IsVisible turning true acts, so
        /// focus returns to first each time the layer is shown again.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == UIElement.IsVisibleProperty)
            {
                if ((bool)e.NewValue)
                {
                    // Before BindData there is no container to ask, so the layer is shown without
                    // moving focus.
                    if (_presenter == null || _presenter.Container == null)
                        return;

                    // Resolved on each call, so the current DenyFocusControl value is read rather
                    // than a cached one.
                    var viewPresenter = _presenter.Container.Resolve<IKakuteiBViewPresenter>();

                    if (!viewPresenter.DenyFocusControl)
                        Keyboard.Focus(first);
                }
            }
        }

        /// <summary>
        /// On Loaded, focus goes to first only if BindData has already run; otherwise the IsVisible
        /// path in OnPropertyChanged handles focus later.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_presenter == null || _presenter.Container == null)
                return;

            var viewPresenter = _presenter.Container.Resolve<IKakuteiBViewPresenter>();

            if (!viewPresenter.DenyFocusControl)
                first.Focus();
        }

        #region // 基本設定盤面を開く。
        /// <summary>
        /// 基本設定盤面を開く。
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var selectedControl = e.Source as FrameworkElement;

            // 基本設定盤面表示
            _presenter.ShowKihonSetteiBoard(
                ((KakuteiBPage4_1)this.Page).Paper,
                selectedControl,
                this);
        }

        /// <summary>
        /// Space opens the basic settings board and marks the key handled. Enter or Return moves
        /// focus instead, so the two branches never both run for one key.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var selectedControl = e.Source as FrameworkElement;

                // 基本設定盤面表示
                _presenter.ShowKihonSetteiBoard(
                    ((KakuteiBPage4_1)this.Page).Paper,
                    selectedControl,
                    this);

                e.Handled = true;
            }

            // If Source is not a FrameworkElement, the key is left unhandled and keeps routing.
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;

                if (elem != null)
                {
                    // Shift held gives Previous, so Shift+Enter steps back one field; otherwise
                    // Next.
                    var request = new TraversalRequest(Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
                    elem.MoveFocus(request);
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #region // 分離課税の短期譲渡所得、分離課税の長期譲渡所得が『入力』された際の処理
        /// <summary>
        /// 分離課税の短期譲渡所得、分離課税の長期譲渡所得が『入力』された際の処理
        /// </summary>
        private void Canvas_MouseLeftButtonDown__OpenBunriKazeiShotokuBoard(object sender, MouseButtonEventArgs e)
        {
            // The generic pair chooses which presenter and view the sliding board is built from.
            ShowSlidingBoardWithMouse<IBunriKazeiJoutoShotokuKingakuPresenter, IBunriKazeiJoutoShotokuKingakuView>(e);
        }

        private void Canvas_KeyDown__OpenBunriKazeiShotokuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the same board as a mouse click, placed from the focused element
                // instead of the click point.
                ShowSlidingBoardWithKeyboard<IBunriKazeiJoutoShotokuKingakuPresenter, IBunriKazeiJoutoShotokuKingakuView>(e);
            }

            // Same Enter/Return focus stepping as the basic settings handler, so the fields can be
            // walked with the keyboard.
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;

                if (elem != null)
                {
                    var request = new TraversalRequest(Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
                    elem.MoveFocus(request);
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #region // 山林所得金額が『入力』された際の処理
        /// <summary>
        /// 山林所得金額が『入力』された際の処理
        /// </summary>
        private void Canvas_MouseLeftButtonDown_SanrinShotokuKingakuBoard(object sender, MouseButtonEventArgs e)
        {
            // Same flow as the other mouse handlers, with the ISanrinShotokuKingaku presenter and
            // view pair.
            ShowSlidingBoardWithMouse<ISanrinShotokuKingakuPresenter, ISanrinShotokuKingakuView>(e);
        }

        private void Canvas_KeyDown__SanrinShotokuKingakuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                ShowSlidingBoardWithKeyboard<ISanrinShotokuKingakuPresenter, ISanrinShotokuKingakuView>(e);
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;

                if (elem != null)
                {
                    var request = new TraversalRequest(Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
                    elem.MoveFocus(request);
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #region // 退職所得金額が『入力』された際の処理
        /// <summary>
        /// 退職所得金額が『入力』された際の処理
        /// </summary>
        private void Canvas_PreviewMouseDown_TaishokuShotokuKingakuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the ITaishokuShotokuKingaku board through the shared mouse helper.
            ShowSlidingBoardWithMouse<ITaishokuShotokuKingakuPresenter, ITaishokuShotokuKingakuView>(e);
        }

        private void Canvas_KeyDown__TaishokuShotokuKingakuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                ShowSlidingBoardWithKeyboard<ITaishokuShotokuKingakuPresenter, ITaishokuShotokuKingakuView>(e);
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;

                if (elem != null)
                {
                    var request = new TraversalRequest(Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
                    elem.MoveFocus(request);
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #region // 上場株式等の配当 - 源泉徴収された所得税が『入力』された際の処理
        /// <summary>
        /// 上場株式等の配当 - 源泉徴収された所得税が『入力』された際の処理
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown_BunriKazeiHaitouShotokuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the IBunriKazeiHaitouShotoku board through the shared mouse helper.
            ShowSlidingBoardWithMouse<IBunriKazeiHaitouShotokuPresenter, IBunriKazeiHaitouShotokuView>(e);
        }

        private void Canvas_KeyDown_BunriKaseiHaitouShotokuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                ShowSlidingBoardWithKeyboard<IBunriKazeiHaitouShotokuPresenter, IBunriKazeiHaitouShotokuView>(e);
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;

                if (elem != null)
                {
                    var request = new TraversalRequest(Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
                    elem.MoveFocus(request);
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #region // 先物取引 - 源泉徴収された所得税が『入力』された際の処理
        /// <summary>
        /// 先物取引 - 源泉徴収された所得税が『入力』された際の処理
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown_BunriKazeiSakimonoShotokuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the IBunriKazeiSakimonoShotoku board through the shared mouse helper.
            ShowSlidingBoardWithMouse<IBunriKazeiSakimonoShotokuPresenter, IBunriKazeiSakimonoShotokuView>(e);
        }

        private void Canvas_KeyDown_BunriKaseiSakimonoShotokuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                ShowSlidingBoardWithKeyboard<IBunriKazeiSakimonoShotokuPresenter, IBunriKazeiSakimonoShotokuView>(e);
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var elem = e.Source as FrameworkElement;

                if (elem != null)
                {
                    var request = new TraversalRequest(Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next);
                    elem.MoveFocus(request);
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Computes where the board should appear, disables this layer while the board is open, and
        /// passes a callback that undoes both.
        /// </summary>
        private void ShowSlidingBoardWithMouse<T1, T2>(MouseButtonEventArgs e)
            where T1 : IBasePresenter
            where T2 : IBaseView
        {
            // マウスがクリックされた場所を取得する
            var elem = e.Source as FrameworkElement;
            // Positions are computed relative to Paper, so the board is placed in the paper's
            // coordinate space.
            var paper = ((KakuteiBPage4_1)Page).Paper;
            // OriginalSource is the innermost visual hit by the click. If it is not a Visual, the
            // board opens at the paper origin.
            var visual = e.OriginalSource as Visual;
            // マウスがクリックされた場所がPaperGridの(0, 0)とみて、X,Y位置 -10ずらす。
            var pos = visual == null ? new Point(0, 0) : visual.TransformToVisual(paper).Transform(new Point(-10, -10));
            // Blocks clicks and keys on the whole layer until the board's callback runs, so a
            // second board cannot be opened on top.
            IsEnabled = false;

            // The element's Tag identifies the field to the board, or is null if the source is not
            // a FrameworkElement. The layer stays disabled until the presenter invokes the
            // callback.
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>(
                paper,
                pos,
                elem != null ? elem.Tag : null,
                () =>
                {
                    // Re-enables the layer, then returns focus to the field that opened the board
                    // so keyboard entry resumes there.
                    IsEnabled = true;                
                    if (elem != null)
                        elem.Focus();
                });
        }

        /// <summary>
        /// Same steps as the mouse helper, but the key event's sources point at the focused field.
        /// </summary>
        private void ShowSlidingBoardWithKeyboard<T1, T2>(KeyEventArgs e)
            where T1 : IBasePresenter
            where T2 : IBaseView
        {
            // キー入力された場所を取得する
            var elem = e.Source as FrameworkElement;
            var paper = ((KakuteiBPage4_1)Page).Paper;
            var visual = e.OriginalSource as Visual;
            // キー入力された場所がPaperGridの(0, 0)とみて、X,Y位置 -10ずらす。
            var pos = visual == null ? new Point(0, 0) : visual.TransformToVisual(paper).Transform(new Point(-10, -10));
            // Disabled for the same reason as in the mouse helper; the callback below restores it.
            IsEnabled = false;

            _presenter.ShowKakuteiBSlidingBoard<T1, T2>(
                paper,
                pos,
                elem != null ? elem.Tag : null,
                () =>
                {
                    IsEnabled = true;                
                    if (elem != null)
                        elem.Focus();
                });
        }
    }
}
