/*
 * Code-behind for the first page of the 申告書B input form. BindData receives a presenter and sets
 * the presenter's BindData object as the DataContext. After that, the handlers turn clicks and key
 * presses into one of two things: a sliding board opened through the presenter, or a direct edit
 * of the bound 申告書B model. The board openers work out an anchor point on the page's Paper grid,
 * disable this layer while the board is open, and rely on a close callback to re-enable it and
 * refocus the source element. Between calls the class keeps two saved address strings for the 納税地
 * toggle, plus a binding expression that the individual-number box's focus handlers capture on
 * focus and reattach on losing focus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UI.Helpers;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.EnnouTodokedeSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.FudosanShotokuKingakuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KyuyoShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SaigaiGenmenSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SengyoSenjuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Null until BindData runs. The Loaded and visibility handlers check it, but the click and
        /// key handlers use it directly, so BindData must be called before the user can interact
        /// with the page.
        /// </summary>
        private KakuteiBPage1Presenter _presenter;

        /// <summary>
        /// 納税地の事務所所在地の一時保存用
        /// </summary>
        private string _事務所所在地_上段_一時保存 = string.Empty;

        /// <summary>
        /// 納税地の事務所所在地の一時保存用
        /// </summary>
        private string _事務所所在地_下段_一時保存 = string.Empty;

        // 個人番号テキストボックスの自動保存の無効化のBidningExpressionを保持
        private System.Windows.Data.BindingExpression _myNumberTextBoxValuePropertyBE;

        /// <summary>
        /// 申告書Bのページ1を取得、設定します。
        /// </summary>
        public IKakuteiBPage1 Page
        {
            // Expected to hold a KakuteiBPage1, because every board opener casts it with as and
            // then reads Paper from the result.
            get;
            set;
        }

        /// <summary>コンストラクタ</summary>
        public InputLayer()
        {
            // Builds the XAML tree, including the named elements the handlers use, such as first
            // and 還付される税金の受取場所スラボ.
            InitializeComponent();
        }

        /// <summary>
        /// プレゼンターから申告書B画面で必要となる情報と共にView(本クラス)を操作するためのプレゼンターを受け取ります。
        /// また、アプリケーションデータのバインディングを行います。
        /// </summary>
        public void BindData(KakuteiBPage1Presenter presenter)
        {
            // Kept for the handlers. It also supplies the container from which the visibility and
            // Loaded handlers resolve IKakuteiBViewPresenter.
            _presenter = presenter;

            // The toggle handlers cast DataContext to 申告書B, ToggleCircle_Kokugai casts its Page1
            // to 申告書BPage1_V5_0, and IsUsePage4 casts to the V2_0 types. So the presenter's
            // BindData must be of the type each path expects.
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// PropertyChangedイベントのハンドル（オーバーライド）
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base call comes first so the standard handling of every property change is kept;
            // the rest reacts only to IsVisible becoming true.
            base.OnPropertyChanged(e);

            // プレゼンターが存在して、ドキュメントに表示されているときのみ
            // ※メディアセンターの起動時に本メソッドが先に呼び出されて表示されてしまう対応
            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                // Visibility can change before BindData has supplied a presenter, or while the
                // presenter has no container. In either case there is nothing to resolve and focus
                // is left alone.
                if (_presenter == null || _presenter.Container == null)
                    return;

                // 入力画面を編集可能にする
                var viewPresenter = _presenter.Container.Resolve<IKakuteiBViewPresenter>();
                // DenyFocusControl lets the outer view decide whether this page may take focus.
                // When it is false, the first field is set to take focus on load and is also asked
                // to take it now.
                if (!viewPresenter.DenyFocusControl)
                {
                    // Setting FocusOnLoad here, besides calling InitializeFocus, is what separates
                    // the visibility path from the Loaded handler, which only calls
                    // InitializeFocus.
                    this.first.FocusOnLoad = true;
                    this.first.InitializeFocus();
                }
            }
        }

        #region event

        /// <summary>
        /// ユーザーコントロールのLoad時の処理
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can also fire before BindData, so this uses the same presenter and container
            // checks as the visibility handler.
            if (_presenter == null || _presenter.Container == null)
                return;

            // 入力画面を編集可能にする
            var viewPresenter = _presenter.Container.Resolve<IKakuteiBViewPresenter>();
            if (!viewPresenter.DenyFocusControl)
            {
                // Only InitializeFocus runs on load; FocusOnLoad is set only in the visibility
                // path.
                this.first.InitializeFocus();
            }
        }

        #region メニューダイアログを開く（マウスクリックで開く場合）

        /// <summary>
        /// 画面にスライディングボードを開くイベント処理
        /// </summary>
        /// <typeparam name="T1">スライディングボードプレゼンターの型</typeparam>
        /// <typeparam name="T2">スライディングボードビューの型</typeparam>
        /// <param name="e">マウスイベントの引数情報</param>
        /// <param name="subElm">位置計算の基準とするWPF要素</param>
        private void ShowSlidingBoardWithMouse<T1, T2>(MouseButtonEventArgs e, FrameworkElement subElm)
            where T1 : IBasePresenter
            where T2 : IBaseView
        {
            // The element the routed event was raised for supplies the Tag handed to the board and
            // is refocused when the board closes. It is null when the source is not a
            // FrameworkElement, and then no Tag is passed and nothing is refocused.
            FrameworkElement elem = e.Source as FrameworkElement;
            // Paper is the grid the board is laid over and the coordinate space in which the
            // anchor point is expressed.
            Grid view = (this.Page as KakuteiBPage1).Paper;
            // A non-null subElm takes priority over the clicked visual as the anchor. Only the
            // 還付される税金の受取場所 mouse handler passes one; every other caller passes null.
            Visual vis = ((subElm ?? e.OriginalSource) as Visual);
            // Maps the point (-10,-10) in the anchor's own coordinates into Paper coordinates,
            // just above and to the left of the anchor's top-left corner. For example, a corner at
            // (200,150) on an unscaled Paper gives (190,140). Without a visual the board is placed
            // at Paper's origin.
            Point p = vis == null ? new Point(0, 0) : vis.TransformToVisual(view).Transform(new Point(-10, -10));
            // Disabling the whole layer blocks further clicks and keys on the page until the
            // board's completion callback runs.
            this.IsEnabled = false;
            // The presenter picks the board from the presenter and view interfaces T1 and T2. The
            // lambda is its completion callback, the only place in this method where the layer is
            // enabled again.
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>(view,
                                                       p,
                                                       elem != null ? elem.Tag : null,
                                                       () =>
                                                       {
                                                           // Re-enabling comes before the focus call because an
                                                           // element inside a disabled layer cannot receive
                                                           // keyboard focus.
                                                           this.IsEnabled = true;
                                                           if (elem != null)
                                                               elem.Focus();
                                                       });
        }

        /// <summary>
        /// 基本設定を開く処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            // Unlike the generic openers, this hands the presenter the source element and this
            // control itself rather than a precomputed point and a callback.
            FrameworkElement elem = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard((this.Page as KakuteiBPage1).Paper, elem, this);
        }

        /// <summary>
        /// 不動産所得の金額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenFudosanShotokuKingakuDialog(object sender, MouseButtonEventArgs e)
        {
            // Passing null as subElm makes the board anchor at e.OriginalSource, the visual
            // actually clicked within the canvas.
            this.ShowSlidingBoardWithMouse<IFudosanShotokuKingakuPresenter, IFudosanShotokuKingakuView>(e, null);
        }

        /// <summary>
        /// 配当所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenHaitouShotokuDialog(object sender, MouseButtonEventArgs e)
        {
            // These mouse handlers differ only in the presenter and view interface pair, and that
            // pair alone decides which board the presenter opens.
            this.ShowSlidingBoardWithMouse<IHaitouShotokuPresenter, IHaitouShotokuView>(e, null);
        }

        /// <summary>
        ///給与所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenKyuyoShotokuDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IKyuyoShotokuPresenter, IKyuyoShotokuView>(e, null);
        }

        /// <summary>
        /// 雑所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenZatsuShotokuDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IZatsuShotokuPresenter, IZatsuShotokuView>(e, null);
        }

        /// <summary>
        /// 一時所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenJotoIchijiShotokuSlidingBoard(object sender, MouseButtonEventArgs e)
        {
            // The view type for this board is an ISlidingBoard-style interface rather than a View
            // one, but it goes through the same generic opener and constraints.
            this.ShowSlidingBoardWithMouse<IJotoIchijiShotokuPresenter, IJotoIchijiShotokuSlidingBoard>(e, null);
        }

        /// <summary>
        /// 申告書の種類からページ4を使用するかどうかを判定します。
        /// </summary>
        /// <returns>使用する場合はtrue</returns>
        private bool IsUsePage4()
        {
            // Page 4 (the loss return) is used only for the 損失 kind; this cast assumes the data
            // context is the V2_0 form.
            switch (((申告書BPage1_V2_0)((申告書B_V2_0)DataContext).Page1).種類)
            {
                // Only 損失 yields true; every other 種類 value falls through to default and returns
                // false.
                case 申告書BPage1_V2_0種類.損失:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 雑損控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenZatsusonKojoDialog(object sender, MouseButtonEventArgs e)
        {
            // Same generic path: the anchor comes from the clicked visual and the Tag of e.Source
            // goes to the board.
            this.ShowSlidingBoardWithMouse<IZatsusonKojoPresenter, IZatsusonKojoView>(e, null);
        }

        /// <summary>
        /// 医療費控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenIryohiKojoDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IIryouhiKojoPresenter, IIryouhiKojoView>(e, null);
        }

        /// <summary>
        /// 社会保険料控除・小規模企業共済等掛金控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenShakaihokenryoShokiboKigyoKojoDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IShakaihokenryoShokiboKigyoKojoPresenter, IShakaihokenryoShokiboKigyoKojoView>(e, null);
        }

        /// <summary>
        /// 生命保険料控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenSeimeihokenryoKojoDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<ISeimeihokenryoKojoPresenter, ISeimeihokenryoKojoView>(e, null);
        }

        /// <summary>
        /// 地震保険料控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenJishinhokenryoKojoDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IJishinhokenryoKojoPresenter, IJishinhokenryoKojoView>(e, null);
        }

        /// <summary>
        /// 寄付金控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenKihukinKojoDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IKihukinKojoPresenter, IKihukinKojoView>(e, null);
        }

        /// <summary>
        /// 寡婦ひとり親控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenHonninGaitouJikouDialog(object sender, MouseButtonEventArgs e)
        {
            // The Tag decides which block the board opens with. A Tag equal to 配偶者や親族に関する事項
            // selects HaigushaFuyoushinzoku; a missing or different Tag leaves None.
            FrameworkElement elem = e.Source as FrameworkElement;
            HonninGaitouJikouBlockType openBlock = HonninGaitouJikouBlockType.None;
            // C# string equality on the Tag is an exact, case-sensitive comparison, so the XAML
            // Tag text must match character for character.
            if (elem != null && elem.Tag != null && (string)elem.Tag == "配偶者や親族に関する事項")
            {
                openBlock = HonninGaitouJikouBlockType.HaigushaFuyoushinzoku;
            }

            // The same anchor arithmetic as the generic opener, always taken from
            // e.OriginalSource. The block type is passed to the presenter in place of the Tag.
            Grid view = (this.Page as KakuteiBPage1).Paper;
            Visual vis = (e.OriginalSource as Visual);
            Point p = vis == null ? new Point(0, 0) : vis.TransformToVisual(view).Transform(new Point(-10, -10));
            // As with the other boards, the layer stays disabled until the presenter invokes the
            // callback below.
            this.IsEnabled = false;
            _presenter.ShowHonninGaitouJikouSlidingBoard(view,
                                                         p,
                                                         openBlock,
                                                         () =>
                                                         {
                                                             this.IsEnabled = true;
                                                             if (elem != null)
                                                                 elem.Focus();
                                                         });
        }

        /// <summary>
        /// 災害減免額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenSaigaiGenmenDialog(object sender, MouseButtonEventArgs e)
        {
            // The board type pair selects the 災害減免額 board; anchoring and re-enabling follow
            // ShowSlidingBoardWithMouse.
            this.ShowSlidingBoardWithMouse<ISaigaiGenmenPresenter, ISaigaiGenmenView>(e, null);
        }

        /// <summary>
        /// 外国税額控除等ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenGaikokuZeigakuKojoDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IGaikokuZeigakuKojoPresenter, IGaikokuZeigakuKojoView>(e, null);
        }

        /// <summary>
        /// 所得の内訳ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenShotokuUtiwakeDialog(object sender, MouseButtonEventArgs e)
        {
            // Uses the generic opener, so any Tag set on this button in XAML reaches the 所得の内訳
            // board.
            this.ShowSlidingBoardWithMouse<IShotokuUchiwakePresenter, IShotokuUchiwakeView>(e, null);
        }

        /// <summary>
        /// 専業従事者給与額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenSengyoSenjusyaDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<ISengyoSenjuPresenter, ISengyoSenjuView>(e, null);
        }

        /// <summary>
        /// 延納の届出ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenEnnouTodokedeDialog(object sender, MouseButtonEventArgs e)
        {
            this.ShowSlidingBoardWithMouse<IEnnouTodokedePresenter, IEnnouTodokedeView>(e, null);
        }

        /// <summary>
        /// 本年分で差し引く繰越損失額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenHonnenKurikoshiSonshitsuDialog(object sender, MouseButtonEventArgs e)
        {
            // Opens this board fixed to the 第一表 block. It passes the source element and this
            // control instead of an anchor point and callback, as the 基本設定 handler does.
            _presenter.ShowHonnenKurikoshiSonshitsuSlidingBoard((this.Page as KakuteiBPage1).Paper, e.Source as FrameworkElement, this, HonnenKurikoshiSonshitsuBlockType.第一表);
        }

        #endregion 

        #region メニューダイアログを開く（キー操作で開く操作の場合）

        /// <summary>
        /// 画面にスライディングボードを開くイベント処理
        /// </summary>
        /// <typeparam name="T1">スライディングボードプレゼンターの型</typeparam>
        /// <typeparam name="T2">スライディングボードビューの型</typeparam>
        /// <param name="e">キーボードイベントの引数情報</param>
        private void ShowSlidingBoardWithKeyboard<T1, T2>(KeyEventArgs e)
            where T1 : IBasePresenter
            where T2 : IBaseView
        {
            // The keyboard twin of ShowSlidingBoardWithMouse, without the subElm override. The
            // anchor is always the visual that raised the key event, which for keyboard input is
            // the element that has focus.
            FrameworkElement elem = e.Source as FrameworkElement;
            Grid view = (this.Page as KakuteiBPage1).Paper;
            Visual vis = (e.OriginalSource as Visual);
            // With no visual the board opens at (0,0) on Paper; otherwise it opens 10 units above
            // and to the left of the focused element.
            Point p = vis == null ? new Point(0, 0) : vis.TransformToVisual(view).Transform(new Point(-10, -10));
            // As in the mouse path, the layer remains disabled until the presenter calls the
            // completion lambda.
            this.IsEnabled = false;
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>(view,
                                                       p,
                                                       elem != null ? elem.Tag : null,
                                                       () =>
                                                       {
                                                           // The callback re-enables first and then returns
                                                           // focus to the button that was activated, so
                                                           // keyboard users continue from where they were.
                                                           this.IsEnabled = true;
                                                           if (elem != null)
                                                               elem.Focus();
                                                       });
        }

        /// <summary>
        /// 基本設定を開く処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // 基本設定ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Space opens the 基本設定 board through the presenter. ImeHelper.IsSpaceKey decides
                // which key events count as a Space press.
                FrameworkElement elem = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((this.Page as KakuteiBPage1).Paper, elem, this);
                // Marking the tunnelling preview event as handled also suppresses the bubbling
                // KeyDown, so the focused element never sees this Space press.
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                // Enter does not open anything here. It moves focus through the form like Tab.
                // Key.Return and Key.Enter share one value in WPF, so either test matches the same
                // key.
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    // MoveFocus with Next or Previous follows tab order from the source element:
                    // Shift+Enter goes to Previous, plain Enter to Next.
                    elem.MoveFocus(new TraversalRequest(direction));
                    // The key is marked handled only when focus was actually moved. With a source
                    // that is not a FrameworkElement, the key keeps routing.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 不動産所得の金額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenFudosanShotokuKingakuDialog(object sender, KeyEventArgs e)
        {
            // 不動産所得の金額ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Space opens the 不動産所得の金額 board through the keyboard opener, which anchors at the
                // focused button rather than a mouse position.
                this.ShowSlidingBoardWithKeyboard<IFudosanShotokuKingakuPresenter, IFudosanShotokuKingakuView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                // The Space and Enter tests are separate if statements, so both run on every key
                // press handled here.
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 配当所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenHaitouShotokuDialog(object sender, KeyEventArgs e)
        {
            // 配当所得ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Same Space-to-open and Enter-to-move pattern as the 基本設定 handler, here for the
                // 配当所得 board.
                this.ShowSlidingBoardWithKeyboard<IHaitouShotokuPresenter, IHaitouShotokuView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 給与所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenKyuyoShotokuDialog(object sender, KeyEventArgs e)
        {
            // 給与所得ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // The interface pair chooses the 給与所得 board; everything else follows
                // ShowSlidingBoardWithKeyboard.
                this.ShowSlidingBoardWithKeyboard<IKyuyoShotokuPresenter, IKyuyoShotokuView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 雑所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenZatsuShotokuDialog(object sender, KeyEventArgs e)
        {
            // 雑所得ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Opens the 雑所得 board from the keyboard. The callback later returns focus to this
                // button.
                this.ShowSlidingBoardWithKeyboard<IZatsuShotokuPresenter, IZatsuShotokuView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 総合譲渡所得と一時所得ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenJotoIchijiShotokuSlidingBoard(object sender, KeyEventArgs e)
        {
            // 総合譲渡所得と一時所得ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // The keyboard path uses the same SlidingBoard-type view interface as the matching
                // mouse handler, so both open the same board.
                this.ShowSlidingBoardWithKeyboard<IJotoIchijiShotokuPresenter, IJotoIchijiShotokuSlidingBoard>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 雑損控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenZatsusonKojoDialog(object sender, KeyEventArgs e)
        {
            // 雑損控除ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 雑損控除 board; the Tag of the focused element is forwarded
                // to the board.
                this.ShowSlidingBoardWithKeyboard<IZatsusonKojoPresenter, IZatsusonKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 医療費控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenIryohiKojoDialog(object sender, KeyEventArgs e)
        {
            // 医療費控除ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Opens the 医療費控除 board anchored at the focused element.
                this.ShowSlidingBoardWithKeyboard<IIryouhiKojoPresenter, IIryouhiKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 社会保険料控除・小規模企業共済等掛金控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenShakaihokenryoShokiboKigyoKojoDialog(object sender, KeyEventArgs e)
        {
            // 社会保険料控除・小規模企業共済等掛金控除ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Same pattern for the combined 社会保険料控除・小規模企業共済等掛金控除 board.
                this.ShowSlidingBoardWithKeyboard<IShakaihokenryoShokiboKigyoKojoPresenter, IShakaihokenryoShokiboKigyoKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 生命保険料控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenSeimeihokenryoKojoDialog(object sender, KeyEventArgs e)
        {
            // 生命保険料控除ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 生命保険料控除 board.
                this.ShowSlidingBoardWithKeyboard<ISeimeihokenryoKojoPresenter, ISeimeihokenryoKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 地震保険料控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenJishinhokenryoKojoDialog(object sender, KeyEventArgs e)
        {
            // 地震保険料控除ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 地震保険料控除 board.
                this.ShowSlidingBoardWithKeyboard<IJishinhokenryoKojoPresenter, IJishinhokenryoKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 寄付金控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenKihukinKojoDialog(object sender, KeyEventArgs e)
        {
            // 寄付金控除ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 寄付金控除 board.
                this.ShowSlidingBoardWithKeyboard<IKihukinKojoPresenter, IKihukinKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 寡婦ひとり親控除ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenHonninGaitouJikouDialog(object sender, KeyEventArgs e)
        {
            // The block choice is worked out before the key is inspected, so it runs on every key
            // press, including ones that neither branch below handles.
            FrameworkElement elem = e.Source as FrameworkElement;
            HonninGaitouJikouBlockType openBlock = HonninGaitouJikouBlockType.None;
            // Same Tag test as the mouse handler: 配偶者や親族に関する事項 selects HaigushaFuyoushinzoku,
            // anything else leaves None.
            if (elem != null && elem.Tag != null && (string)elem.Tag == "配偶者や親族に関する事項")
            {
                openBlock = HonninGaitouJikouBlockType.HaigushaFuyoushinzoku;
            }

            // 本人が該当する事項ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Delegates to a dedicated opener because this board is driven by a block type
                // rather than by the element's Tag.
                this.ShowHonninGaitouJikouSlidingBoardWithKeyboard(e, openBlock);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                // The source is read again into elem2 because elem is already declared in the
                // enclosing scope of this handler.
                FrameworkElement elem2 = e.Source as FrameworkElement;
                if (elem2 != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem2.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Keyboard counterpart of the HonninGaitouJikou mouse handler. The anchor comes from
        /// e.OriginalSource, and the layer is disabled until the presenter's callback re-enables it
        /// and refocuses the source element.
        /// </summary>
        private void ShowHonninGaitouJikouSlidingBoardWithKeyboard(KeyEventArgs e, HonninGaitouJikouBlockType openBlock)
        {
            FrameworkElement elem = e.Source as FrameworkElement;
            Grid view = (this.Page as KakuteiBPage1).Paper;
            Visual vis = (e.OriginalSource as Visual);
            // The same (-10,-10) offset as the other openers, so mouse and keyboard place the
            // board alike for the same element.
            Point p = vis == null ? new Point(0, 0) : vis.TransformToVisual(view).Transform(new Point(-10, -10));
            this.IsEnabled = false;
            _presenter.ShowHonninGaitouJikouSlidingBoard(view,
                                                         p,
                                                         openBlock,
                                                         () =>
                                                         {
                                                             this.IsEnabled = true;
                                                             if (elem != null)
                                                                 elem.Focus();
                                                         });
        }

        /// <summary>
        /// 災害減免額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenSaigaiGenmenDialog(object sender, KeyEventArgs e)
        {
            // 災害減免額ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 災害減免額 board.
                this.ShowSlidingBoardWithKeyboard<ISaigaiGenmenPresenter, ISaigaiGenmenView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 外国税額控除等ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenGaikokuZeigakuKojoDialog(object sender, KeyEventArgs e)
        {
            // 外国税額控除等ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 外国税額控除等 board.
                this.ShowSlidingBoardWithKeyboard<IGaikokuZeigakuKojoPresenter, IGaikokuZeigakuKojoView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 所得の内訳ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenShotokuUtiwakeDialog(object sender, KeyEventArgs e)
        {
            // 所得の内訳ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 所得の内訳 board.
                this.ShowSlidingBoardWithKeyboard<IShotokuUchiwakePresenter, IShotokuUchiwakeView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 専業従事者給与額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenSengyoSenjusyaDialog(object sender, KeyEventArgs e)
        {
            // 専業従事者給与額ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 専業従事者給与額 board.
                this.ShowSlidingBoardWithKeyboard<ISengyoSenjuPresenter, ISengyoSenjuView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 延納の届出ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenEnnouTodokedeDialog(object sender, KeyEventArgs e)
        {
            // 延納の届出ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Keyboard opener for the 延納の届出 board.
                this.ShowSlidingBoardWithKeyboard<IEnnouTodokedePresenter, IEnnouTodokedeView>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 本年分で差し引く繰越損失額ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenHonnenKurikoshiSonshitsuDialog(object sender, KeyEventArgs e)
        {
            // 本年分で差し引く繰越損失額ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Space opens the 本年分で差し引く繰越損失額 board at the 第一表 block through its dedicated
                // presenter method, exactly as the mouse handler does.
                _presenter.ShowHonnenKurikoshiSonshitsuSlidingBoard((this.Page as KakuteiBPage1).Paper, e.Source as FrameworkElement, this, HonnenKurikoshiSonshitsuBlockType.第一表);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 還付される税金の受取場所ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void Canvas_PreviewKeyDown_OpenKampukinUketoriBashoSlidingBoard(object sender, KeyEventArgs e)
        {
            // 還付される税金の受取場所ボタンにフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // The keyboard path anchors at the focused element, whereas the mouse handler for
                // this board anchors at 還付される税金の受取場所スラボ.
                this.ShowSlidingBoardWithKeyboard<IKampukinUketoriBashoPresenter, IKampukinUketoriBashoSlidingBoard>(e);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region トグルみたいなやつ系

        #region 納税地

        /// <summary>
        /// 納税地のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown_Nouzeichi(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();

            // Only the Name of e.Source reaches the toggle logic, so each circle's XAML name must
            // match a case in ToggleCircle_Nouzeichi. e.Source is used without a null check.
            FrameworkElement elem = e.Source as FrameworkElement;
            ToggleCircle_Nouzeichi(elem.Name);
        }

        /// <summary>
        /// 納税地のトグル（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void ToggleCircle_KeyDown_Nouzeichi(object sender, KeyEventArgs e)
        {
            // 納税地にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // The Space path reads the name from e.Source in the same way, so mouse and
                // keyboard produce identical selections.
                FrameworkElement elem = e.Source as FrameworkElement;
                ToggleCircle_Nouzeichi(elem.Name);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 納税地のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_Nouzeichi(String controlName)
        {
            // With nothing bound there is no model to change.
            if (DataContext == null)
                return;

            // A direct cast, so a DataContext of another type throws here instead of being
            // skipped.
            var data = (申告書B)this.DataContext;

            // 同じボタンが押下された場合は、未選択にする
            var oldType = data.Page1.納税地.種別;
            // Null means no kind is selected. It stays null when the clicked element names the
            // kind already set, which is how a second click clears the choice.
            申告書BPage1納税地種別? newType = null;
            // The current kind's name is compared with the element name. For example, with 事務所
            // set, clicking 事務所 matches and clears the kind, while clicking 居所など switches to 居所など.
            // With no kind set, the comparison never matches an element name, so any click selects
            // a kind.
            if (data.Page1.納税地.種別.ToString() != controlName)
            {
                // Names outside the three cases fall back to 事業所.
                switch (controlName)
                {
                    case "事業所":
                        newType = 申告書BPage1納税地種別.事業所;
                        break;
                    case "事務所":
                        newType = 申告書BPage1納税地種別.事務所;
                        break;
                    case "居所など":
                        newType = 申告書BPage1納税地種別.居所など;
                        break;
                    default:
                        newType = 申告書BPage1納税地種別.事業所;
                        break;
                }
            }

            // 納税地の事務所所在地の一時保存
            ToggleCircle_Nouzeichi_AddressSave(ref data, oldType, newType);

            // The save helper runs before this write and the load helper after it, and load is
            // given the freshly written kind, which equals newType.
            data.Page1.納税地.種別 = newType;

            // 納税地の事務所所在地の上書き
            ToggleCircle_Nouzeichi_AddressLoad(ref data, oldType, data.Page1.納税地.種別);

            // The presenter is told the new kind, including null when the choice was cleared.
            _presenter.SetNozeichiShubetsu(newType);
        }

        /// <summary>
        /// 納税地の事務所所在名を一時保存する
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="oldType">古い納税地種類（属性）</param>
        /// <param name="newType">新しい納税地種類（属性）</param>
        private void ToggleCircle_Nouzeichi_AddressSave(ref 申告書B data, 申告書BPage1納税地種別? oldType, 申告書BPage1納税地種別? newType)
        {
            //収支内訳書科目使用選択***********************************************
            if(data.科目体系 == null)
            {
                // Both address helpers do nothing while 科目体系 is null, so no address is saved or
                // restored in that state.
                return;
            }
            //収支内訳書科目使用選択***********************************************

            // 選択あり->未選択のトグルだったら、入力していた納税地の情報を保存する
            if (oldType != null && newType == null)
            {
                // Captured only on the selected-to-unselected transition. For example, with 事務所
                // selected and address lines X and Y, a second click on 事務所 stores X and Y here
                // while the kind becomes null.
                _事務所所在地_上段_一時保存 = data.Page1.納税地.事務所所在地_上段.Value;
                _事務所所在地_下段_一時保存 = data.Page1.納税地.事務所所在地_下段.Value;
            }
            else
            {
                // それ以外は一時保存しない
                return;
            }
        }

        /// <summary>
        /// 納税地の事務所所在名を上書きする
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="oldType">古い納税地種類（属性）</param>
        /// <param name="newType">新しい納税地種類（属性）</param>
        private void ToggleCircle_Nouzeichi_AddressLoad(ref 申告書B data, 申告書BPage1納税地種別? oldType, 申告書BPage1納税地種別? newType)
        {
            //収支内訳書科目使用選択***********************************************
            if (data.科目体系 == null)
            {
                // Same 科目体系 guard as the save helper, so saving and restoring are enabled or
                // disabled together.
                return;
            }
            //収支内訳書科目使用選択***********************************************
            // 未選択->選択ありのトグルだったら、保存していた納税地の情報を表示する
            if (oldType == null && newType != null)
            {
                // Written back only on the unselected-to-selected transition. Continuing the
                // example, clicking 事業所 next puts X and Y back into the two address lines. Before
                // any save, the held values are the fields' initial values.
                data.Page1.納税地.事務所所在地_上段.Value = _事務所所在地_上段_一時保存;
                data.Page1.納税地.事務所所在地_下段.Value = _事務所所在地_下段_一時保存;
            }
            else
            {
                // それ以外は上書きしない
                return;
            }
        }

        #endregion

        #region 電話番号

        /// <summary>
        /// 電話番号のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown_Denwa(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();

            FrameworkElement elem = e.Source as FrameworkElement;
            // The element name selects which 電話番号種別 is set.
            ToggleCircle_Denwa(elem.Name);
        }

        /// <summary>
        /// 電話番号のトグル（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void ToggleCircle_KeyDown_Denwa(object sender, KeyEventArgs e)
        {
            // 電話番号にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                // The Space path passes the same element name as a click would.
                ToggleCircle_Denwa(elem.Name);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 電話番号のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_Denwa(String controlName)
        {
            if (DataContext == null)
                return;

            var data = (申告書B)this.DataContext;

            // Unlike most toggles, this group has no cleared state. A click always sets a kind,
            // and clicking the selected element again keeps it.
            申告書BPage1電話番号種別 newType = 申告書BPage1電話番号種別.自宅;
            switch (controlName)
            {
                case "自宅":
                    newType = 申告書BPage1電話番号種別.自宅;
                    break;
                case "勤務先":
                    newType = 申告書BPage1電話番号種別.勤務先;
                    break;
                case "携帯":
                    newType = 申告書BPage1電話番号種別.携帯;
                    break;
                // Unknown names fall back to 自宅, the same value newType starts with.
                default:
                    newType = 申告書BPage1電話番号種別.自宅;
                    break;
            }

            // The model is written on every call, even when the value does not change.
            data.Page1.電話番号種別 = newType;
        }

        #endregion

        #region 国外

        /// <summary>
        /// 国外のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void MouseLeftButtonDown_Kokugai(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();
            // No element name is used: any click on this target flips the flag.
            this.ToggleCircle_Kokugai();
        }

        /// <summary>
        /// 国外のトグル（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void PreviewKeyDown_Kokugai(object sender, KeyEventArgs e)
        {
            // 国外にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // Here Enter is tested with else-if, so it is checked only when the Space test
                // fails.
                this.ToggleCircle_Kokugai();
                e.Handled = true;
            }
            // Enterキーを押下された場合
            else if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 国外のトグルを設定
        /// </summary>
        private void ToggleCircle_Kokugai()
        {
            if (DataContext == null)
                return;

            // This toggle reads the page as 申告書BPage1_V5_0, where 国出 is defined. The cast throws
            // for a page of another type.
            var data = (申告書BPage1_V5_0)((申告書B)this.DataContext).Page1;

            // A plain inversion: true becomes false and false becomes true.
            if (data.国出)
            {
                data.国出 = false;
            }
            else
            {
                data.国出 = true;
            }
        }

        #endregion


        #region 翌年以降送付不要

        /// <summary>
        /// 翌年以降送付不要のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown_Yokunen(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();

            FrameworkElement elem = e.Source as FrameworkElement;
            // The element name decides whether a click can set the flag; see ToggleCircle_Yokunen.
            ToggleCircle_Yokunen(elem.Name);
        }

        /// <summary>
        /// 翌年以降送付不要のトグル（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void ToggleCircle_KeyDown_Yokunen(object sender, KeyEventArgs e)
        {
            // 翌年以降送付不要にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                // The Space path passes the focused element's name, with the same effect as a
                // click.
                ToggleCircle_Yokunen(elem.Name);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 翌年以降送付不要のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_Yokunen(String controlName)
        {
            if (DataContext == null)
                return;

            申告書B data = (申告書B)this.DataContext;
            // A fresh 申告書BPage1 serves only to hold the computed flag; it is never attached to the
            // model.
            申告書BPage1 instance = new 申告書BPage1();

            // From false, the flag turns true only when the element named 翌年以降送付不要 was activated,
            // and any other name leaves it false. From true, activating any element clears it.
            if (!data.Page1.翌年以降送付不要)
            {
                if ((controlName) == "翌年以降送付不要")
                {
                    instance.翌年以降送付不要 = true;
                }
                else
                {
                    instance.翌年以降送付不要 = false;
                }

                // Only this one value is copied back to the bound page.
                data.Page1.翌年以降送付不要 = instance.翌年以降送付不要;
            }
            else
            {
                data.Page1.翌年以降送付不要 = false;
            }
        }

        #endregion

        #region 銀行・金庫・組合・農協・漁協

        /// <summary>
        /// 銀行・金庫・組合・農協・漁協のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown_GinkouKubun(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();

            FrameworkElement elem = e.Source as FrameworkElement;
            // Each circle's name must equal a 申告書BPage1銀行区分 member name for a second click to
            // clear it.
            ToggleCircle_GinkouKubun(elem.Name);
        }

        /// <summary>
        /// 銀行・金庫・組合・農協・漁協（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void ToggleCircle_KeyDown_GinkouKubun(object sender, KeyEventArgs e)
        {
            // 銀行区分にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                ToggleCircle_GinkouKubun(elem.Name);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 銀行・金庫・組合・農協・漁協のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_GinkouKubun(String controlName)
        {
            if (DataContext == null)
                return;

            申告書B data = (申告書B)this.DataContext;

            // Starts as 銀行, which is also the fallback for unknown names.
            申告書BPage1銀行区分 newType = 申告書BPage1銀行区分.銀行;
            var type = data.Page1.銀行区分;
            // The current value's name is compared with the element name: the same name clears the
            // field, a different one selects it. For example, with 金庫 set, clicking 金庫 gives null
            // and clicking 農協 gives 農協.
            if (type.ToString() != controlName)
            {
                switch (controlName)
                {
                    case "銀行":
                        newType = 申告書BPage1銀行区分.銀行;
                        break;
                    case "金庫":
                        newType = 申告書BPage1銀行区分.金庫;
                        break;
                    case "組合":
                        newType = 申告書BPage1銀行区分.組合;
                        break;
                    case "農協":
                        newType = 申告書BPage1銀行区分.農協;
                        break;
                    case "漁協":
                        newType = 申告書BPage1銀行区分.漁協;
                        break;
                    default:
                        newType = 申告書BPage1銀行区分.銀行;
                        break;
                }

                data.Page1.銀行区分 = newType;
            }
            else
            {
                // Null is the cleared state; the next click on any circle selects again.
                data.Page1.銀行区分 = null;
            }
        }

        #endregion

        #region 本店・支店・出張所・本所・支所

        /// <summary>
        /// 本店・支店・出張所・本所・支所のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown_ShitenKubun(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();

            FrameworkElement elem = e.Source as FrameworkElement;
            // The element name is mapped to a 申告書BPage1本支店区分 member in ToggleCircle_ShitenKubun.
            ToggleCircle_ShitenKubun(elem.Name);
        }

        /// <summary>
        /// 本店・支店・出張所・本所・支所のトグル（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void ToggleCircle_KeyDown_ShitenKubun(object sender, KeyEventArgs e)
        {
            // 本支店区分にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                ToggleCircle_ShitenKubun(elem.Name);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 本店・支店・出張所・本所・支所のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_ShitenKubun(String controlName)
        {
            if (DataContext == null)
                return;

            申告書B data = (申告書B)this.DataContext;

            // 本店 is the fallback for names outside the five cases.
            申告書BPage1本支店区分 newType = 申告書BPage1本支店区分.本店;
            var type = data.Page1.本支店区分;
            // The same select-or-clear rule as 銀行区分, keyed on the enum member name. For example,
            // with 支店 set, clicking 支店 clears it and clicking 出張所 switches to 出張所.
            if (type.ToString() != controlName)
            {

                switch (controlName)
                {
                    case "本店":
                        newType = 申告書BPage1本支店区分.本店;
                        break;
                    case "支店":
                        newType = 申告書BPage1本支店区分.支店;
                        break;
                    case "出張所":
                        newType = 申告書BPage1本支店区分.出張所;
                        break;
                    case "本所":
                        newType = 申告書BPage1本支店区分.本所;
                        break;
                    case "支所":
                        newType = 申告書BPage1本支店区分.支所;
                        break;
                    default:
                        newType = 申告書BPage1本支店区分.本店;
                        break;
                }

                data.Page1.本支店区分 = newType;
            }
            else
            {
                data.Page1.本支店区分 = null;
            }


        }

        #endregion

        #region 当座・普通・貯蓄・その他

        /// <summary>
        /// 当座・普通・貯蓄・その他のトグル（マウスクリック）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown_Yokin(object sender, MouseButtonEventArgs e)
        {
            // マウス押下時の見た目を変えないために、非表示の小長方形にフォーカスを持たせる
            (sender as System.Windows.Shapes.Rectangle).Focus();

            FrameworkElement elem = e.Source as FrameworkElement;
            // The element name is mapped to a 申告書BPage1預金種類 member in ToggleCircle_Yokin.
            ToggleCircle_Yokin(elem.Name);
        }

        /// <summary>
        /// 当座・普通・貯蓄・その他（キーボード操作）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">キーボードイベント情報</param>
        private void ToggleCircle_KeyDown_Yokin(object sender, KeyEventArgs e)
        {
            // 預金種類にフォーカスがありスペースキーを押下された場合
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                ToggleCircle_Yokin(elem.Name);
                e.Handled = true;
            }

            // Enterキーを押下された場合
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement elem = e.Source as FrameworkElement;
                if (elem != null)
                {
                    // Shiftキーを押しながら押下された場合は、前のフォーカスへ
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elem.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 当座・普通・貯蓄・その他のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_Yokin(String controlName)
        {
            if (DataContext == null)
                return;

            申告書B data = (申告書B)this.DataContext;

            // 普通 is both the starting value and the fallback for unknown names.
            申告書BPage1預金種類 newType = 申告書BPage1預金種類.普通;
            var type = data.Page1.預金種類;
            // Select-or-clear by name across five kinds, including 納税準備; matching the current
            // kind's name sets the field to null.
            if (type.ToString() != controlName)
            {
                switch (controlName)
                {
                    case "普通":
                        newType = 申告書BPage1預金種類.普通;
                        break;
                    case "当座":
                        newType = 申告書BPage1預金種類.当座;
                        break;
                    case "納税準備":
                        newType = 申告書BPage1預金種類.納税準備;
                        break;
                    case "貯蓄":
                        newType = 申告書BPage1預金種類.貯蓄;
                        break;
                    case "その他":
                        newType = 申告書BPage1預金種類.その他;
                        break;
                    default:
                        newType = 申告書BPage1預金種類.普通;
                        break;
                }

                data.Page1.預金種類 = newType;
            }
            else
            {
                // Cleared; the next activation of any circle selects a kind again.
                data.Page1.預金種類 = null;
            }
        }

        #endregion

        #region 税理士法30条・33条

        /// <summary>
        /// 税理士法30条・33条のトグルを設定
        /// </summary>
        /// <param name="controlName">フォーカスのコントロール名</param>
        private void ToggleCircle_Zeirishihou(String controlName)
        {
            if (DataContext == null)
                return;

            申告書B data = (申告書B)this.DataContext;
            // The current flags are copied into a fresh 申告書BPage1 so the switch works on this
            // holder, and both flags are written back together afterwards.
            申告書BPage1 instance = new 申告書BPage1();
            instance.第30条_書面届出有 = data.Page1.第30条_書面届出有;
            instance.第33条_書面届出有 = data.Page1.第33条_書面届出有;

            // Each named element flips only its own flag, and any other name clears both. For
            // example, with 第30条 true and 第33条 false, the name 税理士法第33条 makes both true, while an
            // unknown name makes both false.
            switch (controlName)
            {
                case "税理士法第30条":
                    if (!instance.第30条_書面届出有)
                    {
                        instance.第30条_書面届出有 = true;
                    }
                    else
                    {
                        instance.第30条_書面届出有 = false;
                    }
                    break;
                case "税理士法第33条":
                    if (!instance.第33条_書面届出有)
                    {
                        instance.第33条_書面届出有 = true;
                    }
                    else
                    {
                        instance.第33条_書面届出有 = false;
                    }
                    break;
                default:
                    instance.第30条_書面届出有 = false;
                    instance.第33条_書面届出有 = false;
                    break;
            }

            // Both flags are written even when only one of them changed.
            data.Page1.第30条_書面届出有 = instance.第30条_書面届出有;
            data.Page1.第33条_書面届出有 = instance.第33条_書面届出有;
        }

        #endregion

        #region 平成XX年1月1日現在の住所

        /// <summary>
        /// 平成XX年1月1日現在の住所_編集可否の初期値の反映
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void IsReadOnlyPropertyChanged_WTextBox(object sender, EventArgs e)
        {
            if (DataContext == null)
                return;

            // Unlike the toggles, this uses as, so a DataContext of another type is ignored
            // instead of throwing.
            申告書B data = DataContext as 申告書B;
            if (data == null)
                return;

            申告書BPage1 page1 = data.Page1;
            WTextBox wtb = sender as WTextBox;
            // Acts only while the box is read-only; an editable box is left alone.
            if (wtb != null && wtb.IsReadOnly)
            {
                // 編集しない場合は初期値を設定する
                if (!page1.平成XX年1月1日の住所_編集)
                {
                    // When 平成XX年1月1日の住所_編集 is false, the model takes the box's initial texts for
                    // both lines, so the stored address follows those defaults.
                    page1.平成XX年1月1日の住所_上段.Value = wtb.InitialText_Text1;
                    page1.平成XX年1月1日の住所_下段.Value = wtb.InitialText_Text2;
                }

                // The box then shows the model's values, which equal the initial texts unless the
                // edit flag is set.
                wtb.Text1 = page1.平成XX年1月1日の住所_上段.Value;
                wtb.Text2 = page1.平成XX年1月1日の住所_下段.Value;

                // 変更を通知する
                data.Page1 = page1;
            }
        }

        #endregion

        #region マイナンバー

        /// <summary>
        /// マイナンバー テキストブロック フォーカスが外れた場合の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void MyNumberTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (DataContext == null)
                return;

            申告書B data = (申告書B)DataContext;
            if (data == null)
                return;

            // Works as a pair with GotFocus, which stored the binding expression and detached the
            // binding. LostFocus reattaches the expression GotFocus stored, so it must follow a
            // GotFocus on the same box.
            MyNumberTextBox mytxt = sender as MyNumberTextBox;
            if (mytxt != null)
            {
                // マイナンバーを保存
                _presenter.SaveMyNumber(mytxt.Value);

                // The typed value is captured before rebinding, because SetBinding lets the
                // property take its value from the bound source, which would replace what the user
                // entered.
                string value = mytxt.Value;

                // 保存のタイミング調整のための、自動保存を再アタッチ
                mytxt.SetBinding(MyNumberTextBox.ValueProperty, _myNumberTextBoxValuePropertyBE.ParentBinding);

                // Putting the captured value back and then calling UpdateSource pushes it into the
                // bound model, so the restored binding holds the newly entered number.
                mytxt.Value = value;
                mytxt.GetBindingExpression(MyNumberTextBox.ValueProperty).UpdateSource();
            }
        }

        /// <summary>
        /// マイナンバー テキストブロック フォーカスが当たった場合の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void MyNumberTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (DataContext == null)
                return;

            // マイナンバーの保存タイミングを調整（自動保存の解除）
            MyNumberTextBox mytxt = sender as MyNumberTextBox;
            if (mytxt != null)
            {
                // Captured first because ClearBinding resets the property to its default value.
                string value = mytxt.Value;

                // マイナンバーのPropertyのBindingExpressionを取得する。
                // (LostFocus時の自動保存を再アタッチするときに使用するため）
                _myNumberTextBoxValuePropertyBE 
                    = ((FrameworkElement)mytxt).GetBindingExpression(MyNumberTextBox.ValueProperty);

                // LostFocus時の自動保存を解除
                System.Windows.Data.BindingOperations.ClearBinding(mytxt, MyNumberTextBox.ValueProperty);

                // Restoring the value keeps the shown number while the box is unbound. Typing then
                // does not write through to the model until LostFocus rebinds it.
                mytxt.Value = value;
            }
        }

        #endregion

        /// <summary>
        /// 還付される税金の受取場所ボタン押下時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">マウスボタンクリックイベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenKampukinUketoriBashoSlidingBoard(object sender, MouseButtonEventArgs e)
        {
            // Passes 還付される税金の受取場所スラボ as subElm, so the board anchors at that named element instead
            // of at whichever part of the button was clicked.
            this.ShowSlidingBoardWithMouse<IKampukinUketoriBashoPresenter, IKampukinUketoriBashoSlidingBoard>(e,還付される税金の受取場所スラボ);
        }



        #endregion

        #endregion
    }
}
