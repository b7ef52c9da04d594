/*
 * Code-behind for the input layer of the second page: it opens a sliding board for each form
 * section from mouse clicks or the Space key, and it toggles the circle marks for resident-tax
 * payment method, business start or close, and the other-prefecture office. BindData must run
 * first, because it stores the presenter and sets the DataContext that the toggle methods cast
 * back to 申告書B_V2_0. Each board opener works out an anchor point on the Paper of the KakuteiBPage2
 * held in Page, disables this layer, and passes the presenter a callback that re-enables the layer
 * and returns focus. Enter and Shift+Enter move focus forward or back in every key handler.
 */
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SengyoSenjuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Presenter given by BindData. Every sliding-board opener and the focus logic read its
        /// BindData and Container, so it must be set before any handler that uses it runs.
        /// </summary>
        private KakuteiBPage2Presenter _presenter;

        /// <summary>
        /// Owning page. The board openers cast it with "as KakuteiBPage2" and read Paper at once,
        /// so it must hold a KakuteiBPage2 before a board is opened, or the Paper access throws
        /// NullReferenceException.
        /// </summary>
        public IKakuteiBPage2 Page
        {
            get;
            set;
        }

        /// <summary>
        /// InitializeComponent builds the XAML tree, including the named elements first, 雑損控除額スラボ,
        /// 寄附金控除スラボ and 配偶者や親族に関する事項スラボ that the handlers below use.
        /// </summary>
        public InputLayer()
        {
            InitializeComponent();
        }

        public void BindData(KakuteiBPage2Presenter presenter)
        {
            // Kept in the field before the DataContext changes, so the IsVisible and Loaded
            // handlers that may fire afterwards can already resolve the presenter's container.
            _presenter = presenter;

            // バーインド先データと接続
            this.DataContext = _presenter.BindData;
        }

        #region IsVisibleプロパティ変更イベント

        /// <summary>
        /// IsVisibleの変更に応じて注目部分を移動します
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base call runs first so that normal dependency-property handling still happens.
            // Only a change of IsVisible to true moves focus; every other property change ends
            // here.
            base.OnPropertyChanged(e);

            // このビューが有効になったとき
            if ((e.Property == IsVisibleProperty) && ((bool)e.NewValue == true))
            {
                // Becoming visible before BindData, or with no container, leaves focus where it is
                // instead of throwing.
                if (_presenter == null || _presenter.Container == null)
                    return;

                // フォーカス制御フラグがONでなければフォーカスをセットする
                var pres = _presenter.Container.Resolve<IKakuteiBViewPresenter>();
                // The view presenter is resolved from the Unity container on every call. When its
                // DenyFocusControl is true, this layer does not take keyboard focus.
                if (pres.DenyFocusControl == false)
                {
                    // Keyboard.Focus gives keyboard focus straight to the element named first, so
                    // input starts at that field each time the layer is shown.
                    Keyboard.Focus(first);
                }
            }
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// ロード完了イベント
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Same guard as the visibility handler: if Loaded fires before BindData has supplied a
            // presenter with a container, focus is not touched.
            if (_presenter == null || _presenter.Container == null)
                return;

            // フォーカス制御フラグがONでなければフォーカスをセットする
            var pres = _presenter.Container.Resolve<IKakuteiBViewPresenter>();
            // Focus on load follows the same DenyFocusControl rule as the visibility change, so
            // both ways of showing the layer behave the same.
            if (pres.DenyFocusControl == false)
            {
                // first.Focus() here, against Keyboard.Focus(first) in the visibility handler;
                // both aim focus at the same named element.
                this.first.Focus();
            }
        }

        #region ShowSlidingBoardWithMouse<TPresenter, TView>

        /// <summary>
        /// 指定した座標にスライドボードを表示（マウス）
        /// </summary>
        /// <typeparam name="T1">プレゼンター</typeparam>
        /// <typeparam name="T2">ビュー</typeparam>
        /// <param name="e">マウスダウンイベント</param>
        /// <param name="subElm">スライディングボード表示座標の調整に使用する要素</param>
        private void ShowSlidingBoardWithMouse<T1, T2>(MouseButtonEventArgs e, FrameworkElement subElm)
            where T1 : Library.UI.SlidingBoard.IBasePresenter
            where T2 : Library.UI.SlidingBoard.IBaseView
        {
            // The routed Source, the element whose handler fired, is what the callback refocuses,
            // and its Tag is passed to the presenter as the board's argument. OriginalSource may
            // be an inner part of it that was hit.
            var sourceElement = e.Source as FrameworkElement;
            // All boards are placed in the coordinate space of the page's Paper, which is also
            // passed to the presenter as the host.
            var paper = (Page as KakuteiBPage2).Paper;
            // A non-null subElm takes priority as the anchor. Otherwise the element actually
            // clicked is used, and if that is not a Visual the position falls back to (0, 0).
            var baseElement = subElm ?? e.OriginalSource as Visual;
            // Maps the point 10 units up and left of the anchor's origin into Paper coordinates.
            // Example: an anchor whose top-left sits at (200, 150) on an unscaled Paper gives
            // (190, 140).
            var control_pos = (baseElement == null) ? new Point(0, 0)
                : baseElement.TransformToVisual(paper).Transform(new Point(-10, -10));

            // The layer stays disabled while the board is open, so no second board or edit can
            // start. It is enabled again only when the presenter calls the callback.
            IsEnabled = false;
            // T1 and T2 pick which board the presenter builds. The lambda is the only place this
            // method re-enables the layer and puts focus back on the element that opened the
            // board.
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>
                (paper, control_pos, sourceElement.Tag, () =>
                {
                    // Enabling comes before Focus because a disabled element cannot take focus.
                    IsEnabled = true;
                    if (sourceElement != null)
                        sourceElement.Focus();
                });
        }

        #endregion

        #region ShowSlidingBoardWithKeyboard<TPresenter, TView>

        /// <summary>
        /// 指定した座標にスライドボードを表示（キーボード）
        /// </summary>
        /// <typeparam name="T1">プレゼンター</typeparam>
        /// <typeparam name="T2">ビュー</typeparam>
        /// <param name="e">キーダウンイベント</param>
        private void ShowSlidingBoardWithKeyboard<T1, T2>(KeyEventArgs e)
            where T1 : Library.UI.SlidingBoard.IBasePresenter
            where T2 : Library.UI.SlidingBoard.IBaseView
        {
            // The keyboard form works like the mouse form but has no anchor override: the board is
            // always placed from the element that had focus when the key was pressed.
            var sourceElement = e.Source as FrameworkElement;
            var paper = (Page as KakuteiBPage2).Paper;
            var baseElement = e.OriginalSource as Visual;
            // Same mapping as the mouse form: 10 units up and left of the key's original source,
            // in Paper coordinates, or (0, 0) when that source is not a Visual.
            var control_pos = (baseElement == null) ? new Point(0, 0)
                : baseElement.TransformToVisual(paper).Transform(new Point(-10, -10));

            // Disabled until the presenter calls the callback given below.
            IsEnabled = false;
            // sourceElement.Tag is passed to the presenter as in the mouse form.
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>
                (paper, control_pos, sourceElement.Tag, () =>
                {
                    IsEnabled = true;
                    if (sourceElement != null)
                        sourceElement.Focus();
                });
        }

        #endregion

        #region ShowHonninGaitouJikouSlidingBoardWithKeyboard

        /// <summary>
        /// 指定した座標に本人該当事項スライドボードを表示（キーボード）
        /// </summary>
        /// <param name="e">キーダウンイベント</param>
        /// <param name="openBlock">開く対象</param>
        private void ShowHonninGaitouJikouSlidingBoardWithKeyboard(
            KeyEventArgs e, HonninGaitouJikouBlockType openBlock)
        {
            // A keyboard variant for the personal-items board. Rather than a Tag, it passes a
            // HonninGaitouJikouBlockType that tells the presenter which block to open.
            var sourceElement = e.Source as FrameworkElement;
            var paper = (Page as KakuteiBPage2).Paper;
            var baseElement = e.OriginalSource as Visual;
            // The position uses the same -10, -10 offset from the focused element that the other
            // openers use.
            var control_pos = (baseElement == null) ? new Point(0, 0)
                : baseElement.TransformToVisual(paper).Transform(new Point(-10, -10));

            // The disable, then callback re-enable and refocus, follow the same pattern as the
            // generic openers.
            IsEnabled = false;
            // ShowHonninGaitouJikouSlidingBoard is used here in place of the generic
            // ShowKakuteiBSlidingBoard, and openBlock stands where the Tag goes in the generic
            // form.
            _presenter.ShowHonninGaitouJikouSlidingBoard(paper, control_pos, openBlock, () =>
            {
                IsEnabled = true;
                if (sourceElement != null)
                    sourceElement.Focus();
            });
        }

        #endregion

        #region C1 総所得金額など

        /// <summary>
        /// 所得の内訳ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenShotokuUtiwakeDialog(object sender, MouseButtonEventArgs e)
        {
            // A null anchor places the board next to the clicked part itself.
            this.ShowSlidingBoardWithMouse<IShotokuUchiwakePresenter, IShotokuUchiwakeView>(e, null);
        }

        /// <summary>
        /// 所得の内訳ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenShotokuUtiwakeDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the income-breakdown board, and Handled stops the key from going
                // further.
                this.ShowSlidingBoardWithKeyboard<IShotokuUchiwakePresenter, IShotokuUchiwakeView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                // Enter is handled even when Space was not; Space and Enter are separate keys, so
                // at most one of the two branches acts on a given key press.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    // ModifierKeys is a flags enum, so a non-zero AND with Shift means Shift is
                    // held, whatever other modifiers are down. Shift+Enter goes to the previous
                    // element and plain Enter to the next.
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    // MoveFocus follows the tab order from the focused element. Handled is set
                    // only when that element is a FrameworkElement.
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 事業専従者に関する事項ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenSengyoSenjuDialog(object sender, MouseButtonEventArgs e)
        {
            // The dependant-worker board opens next to the clicked part, with no anchor override.
            this.ShowSlidingBoardWithMouse<ISengyoSenjuPresenter, ISengyoSenjuView>(e, null);
        }

        /// <summary>
        /// 事業専従者に関する事項ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenSengyoSenjuDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the same board from the keyboard, placed from the focused element.
                this.ShowSlidingBoardWithKeyboard<ISengyoSenjuPresenter, ISengyoSenjuView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                // The Enter and Shift+Enter navigation repeats the logic of the income-breakdown
                // handler.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region H 所得から差し引かれる金額

        /// <summary>
        /// 雑損控除額ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenZatsusonKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // The casualty-loss board is anchored on 雑損控除額スラボ instead of the clicked part, so it
            // appears in the same place wherever in the button the click landed.
            this.ShowSlidingBoardWithMouse<IZatsusonKojoPresenter, IZatsusonKojoView>(e, this.雑損控除額スラボ);
        }

        /// <summary>
        /// 雑損控除額ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenZatsusonKojoDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opening has no such anchor, so here the board is placed from the
                // focused element.
                this.ShowSlidingBoardWithKeyboard<IZatsusonKojoPresenter, IZatsusonKojoView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 医療費控除額ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenIryohiKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // The medical-expense board uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<IIryouhiKojoPresenter, IIryouhiKojoView>(e, null);
        }

        /// <summary>
        /// 医療費控除額ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenIryohiKojoDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // The type arguments given here pick which board opens for the medical-expense key
                // handler.
                this.ShowSlidingBoardWithKeyboard<IryouhiKojoPresenter, IIryouhiKojoView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 社会保険料等の金額ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenShakaihokenryoShokiboKigyoKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // The social-insurance board uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<IShakaihokenryoShokiboKigyoKojoPresenter, IShakaihokenryoShokiboKigyoKojoView>(e, null);
        }

        /// <summary>
        /// 社会保険料等の金額ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenShakaihokenryoShokiboKigyoKojoDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the same social-insurance board from the keyboard.
                this.ShowSlidingBoardWithKeyboard<IShakaihokenryoShokiboKigyoKojoPresenter, IShakaihokenryoShokiboKigyoKojoView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 生命保険料控除額ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenSeimeiHokenryoKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // The life-insurance board uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<ISeimeihokenryoKojoPresenter, ISeimeihokenryoKojoView>(e, null);
        }

        /// <summary>
        /// 生命保険料控除額ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenSeimeiHokenryoKojoDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<ISeimeihokenryoKojoPresenter, ISeimeihokenryoKojoView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 地震保険料控除額ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenJishinHokenryoKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // The earthquake-insurance board uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<IJishinhokenryoKojoPresenter, IJishinhokenryoKojoView>(e, null);
        }

        /// <summary>
        /// 地震保険料控除額ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenJishinHokenryoKojoDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<IJishinhokenryoKojoPresenter, IJishinhokenryoKojoView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 寄附金控除額ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihukinKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // The donation board is anchored on 寄附金控除スラボ, so its position does not depend on where
            // the click landed.
            this.ShowSlidingBoardWithMouse<IKihukinKojoPresenter, IKihukinKojoView>(e, this.寄附金控除スラボ);
        }

        /// <summary>
        /// 寄附金控除額ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihukinKojoDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opening of the donation board uses the focused element and not
                // 寄附金控除スラボ.
                this.ShowSlidingBoardWithKeyboard<IKihukinKojoPresenter, IKihukinKojoView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region J 本人に関する事項

        /// <summary>
        /// 本人該当事項ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenHonninGaitouDialog(object sender, MouseButtonEventArgs e)
        {
            // The mouse path does not go through ShowSlidingBoardWithMouse because the block to
            // open, and possibly the anchor, depend on the clicked element's Tag.
            var sourceElement = e.Source as FrameworkElement;
            // Any Tag other than the two checked below, or a missing Tag, leaves None, and None is
            // passed to the presenter as is.
            var openBlock = HonninGaitouJikouBlockType.None;

            FrameworkElement subElement = null;

            // The Tag is cast to string, so a non-string Tag throws InvalidCastException. A null
            // Tag skips the checks.
            if (sourceElement != null && sourceElement.Tag != null)
            {
                // Both recognised Tags open the same HaigushaFuyoushinzoku block. Only this first
                // one also anchors the board on 配偶者や親族に関する事項スラボ.
                if (Equals((string)sourceElement.Tag, "配偶者や親族に関する事項"))
                {
                    openBlock = HonninGaitouJikouBlockType.HaigushaFuyoushinzoku;
                    subElement = this.配偶者や親族に関する事項スラボ;
                }
                else if (Equals((string)sourceElement.Tag, "別居控除対象者等"))
                {
                    // The second Tag keeps subElement null, so the board is placed from the
                    // clicked part itself.
                    openBlock = HonninGaitouJikouBlockType.HaigushaFuyoushinzoku;
                    // subElementには設定しない
                }
            }

            var paper = (Page as KakuteiBPage2).Paper;
            // As in the generic opener, the named anchor wins over OriginalSource, and a
            // non-Visual source falls back to (0, 0).
            var baseElement = subElement ?? e.OriginalSource as Visual;
            var control_pos = (baseElement == null) ? new Point(0, 0)
                : baseElement.TransformToVisual(paper).Transform(new Point(-10, -10));

            // The layer stays disabled until the presenter calls the callback, which re-enables it
            // and refocuses the clicked element.
            IsEnabled = false;
            _presenter.ShowHonninGaitouJikouSlidingBoard(paper, control_pos, openBlock, () =>
            {
                IsEnabled = true;
                if (sourceElement != null)
                    sourceElement.Focus();
            });
        }

        /// <summary>
        /// 本人該当事項ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenHonninGaitouDialog(object sender, KeyEventArgs e)
        {
            // The block is chosen before the key is checked, so it is worked out even for Enter or
            // other keys, where it is not used.
            var sourceElement = e.Source as FrameworkElement;
            var openBlock = HonninGaitouJikouBlockType.None;

            if (sourceElement != null && sourceElement.Tag != null)
            {
                // Unlike the mouse handler, both Tags map to HaigushaFuyoushinzoku with no anchor
                // difference, because the keyboard opener always anchors on the focused element.
                if (Equals((string)sourceElement.Tag, "配偶者や親族に関する事項") ||
                    Equals((string)sourceElement.Tag, "別居控除対象者等"))
                {
                    openBlock = HonninGaitouJikouBlockType.HaigushaFuyoushinzoku;
                }
            }

            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the board at the chosen block through the keyboard helper.
                this.ShowHonninGaitouJikouSlidingBoardWithKeyboard(e, openBlock);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                // Enter navigation uses its own local, src, because sourceElement is already
                // declared in this method.
                FrameworkElement src = e.Source as FrameworkElement;
                if (src != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    src.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region O (3) 非上場株式の少額配当等の金額

        /// <summary>
        /// 配当欄ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenHaitouDialog(object sender, MouseButtonEventArgs e)
        {
            // The dividend board uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<IHaitouPresenter, IHaitouView>(e,null);
        }

        /// <summary>
        /// 配当ダイアログボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenHaitouDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the dividend board from the keyboard.
                this.ShowSlidingBoardWithKeyboard<IHaitouPresenter, IHaitouView>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region K 基本情報のグリッド

        /// <summary>
        /// 基本情報ダイアログボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            // The basic-settings board is handed the Paper, the source element and this layer.
            // Unlike the other boards, it does not disable the layer or take a callback here.
            FrameworkElement sourceElement = e.Source as FrameworkElement;
            this._presenter.ShowKihonSetteiBoard(
                (Page as KakuteiBPage2).Paper, sourceElement, this);
        }

        /// <summary>
        /// 基本情報ダイアログボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // The keyboard path passes the same three arguments, with the focused element as
                // the source.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                this._presenter.ShowKihonSetteiBoard(
                    (Page as KakuteiBPage2).Paper, sourceElement, this);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                // Enter navigation is declared in its own block, so it can reuse the name
                // sourceElement.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region Q 住民税に関する事項、及び事業税に関する事項

        //---[4]特別徴収などの丸印を切り替えます。
        private void ToggleCircle_MouseLeftButtonDown_Juminzei(object sender, MouseButtonEventArgs e)
        {
            (sender as Rectangle).Focus();

            // The toggle is chosen by the source element's Name, so the XAML names must match the
            // strings compared in ToggleCircle_Juminzei exactly. Focus goes to the clicked
            // Rectangle first.
            FrameworkElement sourceElement = e.Source as FrameworkElement;
            ToggleCircle_Juminzei(sourceElement.Name);
        }

        //---[4]特別徴収などの丸印を切り替えます。
        private void ToggleCircle_KeyDown_Juminzei(object sender, KeyEventArgs e)
        {
            // スペースキーが押されたら、
            // 丸をつけたり外したりします。
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space toggles the circle for the focused element's Name, the same as a click.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                ToggleCircle_Juminzei(sourceElement.Name);

                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                // Enter and Shift+Enter move through the circle targets like the other fields.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 第二表の、住民税の徴収方法（特別徴収・自分で納付）をクリックしたらそれを切り替えます。
        /// </summary>
        /// <param name="controlName"></param>
        private void ToggleCircle_Juminzei(string controlName)
        {
            // DataContext is the presenter's BindData set in BindData. The cast requires it to be
            // a 申告書B_V2_0, and AsV110 gives the page-2 view that holds the flags.
            var page2 = ((申告書B_V2_0)this.DataContext).Page2Main.AsV110();

            // The two payment flags act like a radio pair that can also be empty. Setting one
            // clears the other, and clicking the one already set clears it, leaving neither set.
            if (controlName == "特別徴収")
            {
                // Example: with 給与から差引き already true, clicking 特別徴収 sets it to false and leaves
                // 自分で納付 false.
                if (page2.給与から差引き)
                {
                    page2.給与から差引き = false;
                }
                else
                {
                    // Example: with 自分で納付 true, clicking 特別徴収 sets 給与から差引き true and clears 自分で納付.
                    page2.給与から差引き = true;
                    page2.自分で納付 = false;
                }
            }
            else if (controlName == "自分で納付")
            {
                // Same rule from the other side: clicking 自分で納付 when it is set clears it.
                if (page2.自分で納付)
                {
                    page2.自分で納付 = false;
                }
                else
                {
                    // Setting 自分で納付 clears 給与から差引き, so both flags are never true after this method
                    // runs.
                    page2.自分で納付 = true;
                    page2.給与から差引き = false;
                }
            }
        }

        /// <summary>
        /// 第二表の開始廃止をクリックしたら、それを切り替えます。
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown_Kaihaigyou(object sender, MouseButtonEventArgs e)
        {
            (sender as Rectangle).Focus();

            // Focus goes to the clicked Rectangle, and the element's Name then picks 開始 or 廃止.
            FrameworkElement sourceElement = e.Source as FrameworkElement;
            ToggleCircle_Kaihaigyou(sourceElement.Name);
        }

        /// <summary>
        /// 第二表の開始廃止のキーを押したら、それを切り替えます。
        /// </summary>
        private void ToggleCircle_KeyDown_Kaihaigyou(object sender, KeyEventArgs e)
        {
            // スペースキーが押されたら、
            // 丸をつけたり外したりする
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space toggles by the focused element's Name, the same as a click.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                ToggleCircle_Kaihaigyou(sourceElement.Name);

                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 第二表の前年中の開業廃業をクリックしたら開廃業を切り替えます
        /// </summary>
        private void ToggleCircle_Kaihaigyou(string controlName)
        {
            // Needs the same DataContext as ToggleCircle_Juminzei, a 申告書B_V2_0.
            var page2 = ((申告書B_V2_0)this.DataContext).Page2Main.AsV110();

            // 区分 is one nullable value, so 開始 and 廃止 exclude each other by design. A Name other
            // than these two changes nothing.
            if (controlName == "開始")
            {
                // Clicking 開始 when it is already selected clears 区分 to null, so neither is marked.
                if (page2.前年中の開廃業.区分 == Obtato.Kaikei.Shotoku.Data.申告書BPage2前年中の開廃業区分.開始)
                {
                    page2.前年中の開廃業.区分 = null;
                }
                else
                {
                    // This overwrites 廃止 if it was set. Example: with 区分 at 廃止, clicking 開始 leaves
                    // 区分 at 開始.
                    page2.前年中の開廃業.区分 = Obtato.Kaikei.Shotoku.Data.申告書BPage2前年中の開廃業区分.開始;
                }
            }
            else if (controlName == "廃止")
            {
                // Clicking 廃止 when it is already selected clears 区分 to null.
                if (page2.前年中の開廃業.区分 == Obtato.Kaikei.Shotoku.Data.申告書BPage2前年中の開廃業区分.廃止)
                {
                    page2.前年中の開廃業.区分 = null;
                }
                else
                {
                    // Setting 廃止 likewise replaces any 開始.
                    page2.前年中の開廃業.区分 = Obtato.Kaikei.Shotoku.Data.申告書BPage2前年中の開廃業区分.廃止;
                }
            }
        }

        /// <summary>
        /// 他都道府県内に事務所等があるかどうか（があれば丸をつける）
        /// チェックボックスとラジオボタンを直接触るのではなく、一個囲ってあるRectangle
        /// を動かしたら、一緒についてていく、みたいな感じに処理したいから
        /// こうしているだけせやで。
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown_Todouhuken(object sender, MouseButtonEventArgs e)
        {
            (sender as Rectangle).Focus();

            // The Name is passed on, but ToggleCircle_Todouhuken does not read it, so any element
            // wired to this handler flips the same flag.
            FrameworkElement sourceElement = e.Source as FrameworkElement;
            ToggleCircle_Todouhuken(sourceElement.Name);
        }

        /// <summary>
        /// 他都道府県内に事務所等があるかどうか（があれば丸をつける）
        /// チェックボックスとラジオボタンを直接触るのではなく、一個囲ってあるRectangle
        /// を動かしたら、一緒についてていく、みたいな感じに処理したいから
        /// こうしているだけせやで。
        /// </summary>
        private void ToggleCircle_KeyDown_Todouhuken(object sender, KeyEventArgs e)
        {
            // [空白]
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space flips the flag for the focused element, the same as a click.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                ToggleCircle_Todouhuken(sourceElement.Name);

                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 他都道府県内に事務所等があるかどうか（があれば丸をつける）
        /// チェックボックスとラジオボタンを直接触るのではなく、一個囲ってあるRectangle
        /// を動かしたら、一緒についてていく、みたいな感じに処理したいから
        /// こうしているだけせやで。
        /// </summary>
        /// <param name="controlName"></param>
        private void ToggleCircle_Todouhuken(string controlName)
        {
            // The flag lives in 前年中の開廃業, the same object that holds 区分, but it is a separate bool,
            // so toggling it does not change 開始 or 廃止.
            var page2 = ((申告書B_V2_0)this.DataContext).Page2Main.AsV110();

            // This is the only toggle here that checks the AsV110 result for null. A null result
            // makes the click do nothing.
            if (page2 != null)
            {
                var f =
                    new 申告書BPage2前年中の開廃業();
                // 都道府県
                if (page2.前年中の開廃業.他都道府県事務所)
                {
                    // The flag is a plain on/off switch: true becomes false here.
                    page2.前年中の開廃業.他都道府県事務所 = false;
                }
                else
                {
                    // False becomes true. Each activation inverts the value, with no other field
                    // affected.
                    page2.前年中の開廃業.他都道府県事務所 = true;
                }
            }
        }

        #endregion

        #region 総合譲渡所得等・復興特別所得税のみ申告書第二面上段部分／総合譲渡所得

        /// <summary>
        /// 所得等の内訳(上記以外)ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenJotoIchijiShotokuSlidingBoard(
            object sender, MouseButtonEventArgs e)
        {
            // The capital-gains and one-time income board uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<IJotoIchijiShotokuPresenter, IJotoIchijiShotokuSlidingBoard>(e, null);
        }

        /// <summary>
        /// 所得等の内訳(上記以外)ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenJotoIchijiShotokuSlidingBoard(
            object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the same board from the keyboard.
                this.ShowSlidingBoardWithKeyboard<IJotoIchijiShotokuPresenter, IJotoIchijiShotokuSlidingBoard>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region 申告書第二面上段中、退職所得のある配偶者以外の親族の項目

        /// <summary>
        /// (3)と同じ項目の内訳ボタンをクリック
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenTaishokuShotokuHaigusha(
            object sender, MouseButtonEventArgs e)
        {
            // The board for relatives with retirement income uses the clicked part as its anchor.
            this.ShowSlidingBoardWithMouse<ITaishokuShotokuHaigushaPresenter, ITaishokuShotokuHaigushaSlidingBoard>(e, null);
        }

        /// <summary>
        /// (3)と同じ項目の内訳ボタンを押下
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenTaishokuShotokuHaigusha(
            object sender, KeyEventArgs e)
        {
            // キー[SPACE]で開く
            if (ImeHelper.IsSpaceKey(e))
            {
                // Space opens the same board from the keyboard, placed from the focused element.
                this.ShowSlidingBoardWithKeyboard<ITaishokuShotokuHaigushaPresenter, ITaishokuShotokuHaigushaSlidingBoard>(e);
                e.Handled = true;
            }

            // [Enter]キーもしくはShift+[Enter]で
            // 次のアイテムにフォーカスを移す。
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                // Enter and Shift+Enter navigation follows the same tab-order rule as every other
                // handler in this layer.
                FrameworkElement sourceElement = e.Source as FrameworkElement;
                if (sourceElement != null)
                {
                    FocusNavigationDirection dir =
                        ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    sourceElement.MoveFocus(new TraversalRequest(dir));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #endregion
    }
}
