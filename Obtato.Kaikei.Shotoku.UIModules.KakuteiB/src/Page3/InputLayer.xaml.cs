/*
 * A WPF input layer for page 3 of a form that binds to a presenter, sets initial focus, toggles
 * circle markers on special-provision citation rows and opens sliding boards from mouse clicks or
 * keys. BindData stores the presenter and sets DataContext, and the handlers that read _presenter
 * rely on it having run first. The focus code asks the view presenter, resolved from the
 * presenter's Unity container, whether focus changes are denied. Circle toggles write an enum
 * value into the bound document's citation rows. Board handlers cast Page to KakuteiBPage3 to get
 * its Paper and let the presenter show the board there; Enter and Shift+Enter move focus forward
 * or back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiHaitouShotokuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiJoutoShotokuKingaku;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SanrinShotokuKingakuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Null until BindData runs. OnPropertyChanged and UserControl_Loaded check it for null,
        /// but the click and key handlers call through it directly.
        /// </summary>
        private KakuteiBPage3Presenter _presenter;

        /// <summary>
        /// 担当するページを取得、設定します。
        /// </summary>
        public IKakuteiBPage3 Page
        {
            // The board handlers cast this value to KakuteiBPage3 to reach its Paper, so a page of
            // another IKakuteiBPage3 type makes those casts throw.
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Presenterとバインドする
        /// </summary>
        /// <param name="presenter"></param>
        public void BindData(KakuteiBPage3Presenter presenter)
        {
            _presenter = presenter;
            // ToggleCircle later casts DataContext to 申告書B_V2_0, so circle toggling works only
            // when the presenter's BindData is an object of that type.
            DataContext = _presenter.BindData;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Only visibility changes are handled; when the layer becomes visible, and a presenter
            // with a container is bound, keyboard focus returns to the first input element.
            if (e.Property == IsVisibleProperty)
            {
                // 表示モード変更でフォーカスを設定しようとしたときは
                // フォーカスを移さない指定がなされていない限りはフォーカスを移す
                if (((bool)e.NewValue) && (_presenter != null) && (_presenter.Container != null) &&
                    (!_presenter.Container.Resolve<IKakuteiBViewPresenter>().DenyFocusControl))
                {
                    // first is the element named in the XAML that also receives focus when the
                    // control loads.
                    Keyboard.Focus(first);
                }
            }
        }

        /// <summary>
        /// ページ作成時のフォーカス設定
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // If Loaded fires before BindData, no focus is set here; focus then comes only from
            // the visibility handler in OnPropertyChanged.
            if (_presenter == null ||_presenter.Container == null)
            {
                return;
            }

            // The view presenter is resolved from the container on each call, so its
            // DenyFocusControl flag is read as it stands at load time.
            if (_presenter.Container.Resolve<IKakuteiBViewPresenter>().DenyFocusControl) return;
            first.Focus();
           
        }

        /// <summary>
        /// 「○」表示/非表示を切り替える
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ToggleCircle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;
            if (sender == null) return;
            // Focus moves to the clicked text block before any toggle, whether or not the edit
            // checkbox is checked.
            textBlock.Focus();

            FrameworkElement element = e.Source as FrameworkElement;
            if (element != null)
            {
                // The circle changes only while the edit checkbox is checked, but the click is
                // marked handled either way, so an unchecked click still stops routing here.
                if (編集CheckBox_特例適用条文.IsChecked == true)
                    ToggleCircle(element.Name);

                e.Handled = true;
            }
        }

        /// <summary>
        /// 「○」表示/非表示を切り替える
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ToggleCircle_KeyDown(object sender, KeyEventArgs e)
        {
            // The Space check and the Enter check are separate: the key that ImeHelper.IsSpaceKey
            // accepts toggles the circle, and Return or Enter moves focus to the next element.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if (編集CheckBox_特例適用条文.IsChecked == true)
                    ToggleCircle(element.Name);
                
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                EnterNextFocus(e);
            }
        }

        /// <summary>
        /// フォーカスを次の入力項目に移動する
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        private static void EnterNextFocus(KeyEventArgs e)
        {
            FrameworkElement element = e.Source as FrameworkElement;
            if (element != null)
            {
                // Holding Shift reverses the direction, so Shift+Enter moves focus to the previous
                // element in tab order and Enter alone moves it to the next.
                FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                element.MoveFocus(new TraversalRequest(direction));
                // The event is marked handled only when the source is a FrameworkElement;
                // otherwise the key keeps routing.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 指定させたコントロールの「○」表示/非表示を切り替える
        /// </summary>
        /// <param name="controlName">コントロールの名前</param>
        private void ToggleCircle(string controlName)
        {
            //オブジェクト未設定時中断
            if (DataContext == null) return;

            // The defaults are row index 0 and 所法. Each case overrides them as needed.
            int selector = 0;
            申告書BShinkoku3特例適用条文特例適用条文_所措法区分 circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.所法;

            // The trailing digit of the control name gives the row index (1 to 0, 2 to 1, 3 to 2)
            // and the middle part gives the law kind; for example 特例適用条文_法_所措法_措法2 gives row 1
            // with 措法. Any other name returns without changing data.
            switch (controlName)
            {
                case "特例適用条文_法_所措法_所法1": selector = 0; break;
                case "特例適用条文_法_所措法_所法2": selector = 1; break;
                case "特例適用条文_法_所措法_所法3": selector = 2; break;
                case "特例適用条文_法_所措法_措法1": selector = 0; circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法; break;
                case "特例適用条文_法_所措法_措法2": selector = 1; circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法; break;
                case "特例適用条文_法_所措法_措法3": selector = 2; circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法; break;
                case "特例適用条文_法_所措法_震法1": selector = 0; circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.震法; break;
                case "特例適用条文_法_所措法_震法2": selector = 1; circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.震法; break;
                case "特例適用条文_法_所措法_震法3": selector = 2; circleValue = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.震法; break;
                default: return;
            }

            // If the row already holds the chosen value it is reset to 指定なし, otherwise it is set.
            // Clicking 所法1 twice sets row 0 to 所法 and then clears it; clicking 措法1 after 所法1
            // replaces 所法 with 措法, because each row stores one enum value and so shows at most one
            // circle.
            申告書B_V2_0 card = (申告書B_V2_0)DataContext;

            //「○」表示/非表示を切り替える
            if (card.Shinkoku3.特例適用条文[selector].特例適用条文_所措法区分 != circleValue)
            {
                //「○」の表示
                card.Shinkoku3.特例適用条文[selector].特例適用条文_所措法区分 = circleValue;
            }
            else
            {
                //「○」の消去
                card.Shinkoku3.特例適用条文[selector].特例適用条文_所措法区分 = 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし;
            }
        }

        /// <summary>
        /// MouseLeftButtonDownイベントを用いて、指定範囲内の入力コントロールがクリックされた際にKihonSetteiダイアログを表示する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = e.Source as FrameworkElement;
            // The presenter receives the page's Paper, the clicked element and this layer, and
            // shows the KihonSettei board for that element.
            _presenter.ShowKihonSetteiBoard(((KakuteiBPage3)Page).Paper, element, this);
        }

        /// <summary>
        /// PreviewKeyDownイベントを用いて、指定範囲内の入力コントロールがクリックされた際にKihonSetteiダイアログを表示する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // The Space check opens the KihonSettei board with the event source, and Return or
            // Enter moves focus through EnterNextFocus.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement element = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard(((KakuteiBPage3)Page).Paper, element, this);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                EnterNextFocus(e);
            }
        }

        /// <summary>
        /// 分離課税の所得金額又は収入金額のエリアをクリックするとボードを表示する
        /// </summary>
        private void TextBlock_PreviewMouseLeftButtonDown_OpenBunriKazeiShotokuBoard(object sender, MouseButtonEventArgs e)
        {
            // The two type arguments choose which presenter and view pair the shared helper asks
            // the presenter to show.
            ShowSlidingBoardWithMouse<IBunriKazeiJoutoShotokuKingakuPresenter, IBunriKazeiJoutoShotokuKingakuView>(e);
        }

        /// <summary>
        /// 分離課税の所得金額又は収入金額のエリアでキーを押すとボードを表示する
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenBunriKazeiShotokuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<IBunriKazeiJoutoShotokuKingakuPresenter, IBunriKazeiJoutoShotokuKingakuView>(e);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                EnterNextFocus(e);
            }
        }

        #region SlidingBoard表示処理

        /// <summary>
        /// ボードを表示する
        /// </summary>
        private void ShowSlidingBoardWithMouse<T1, T2>(MouseButtonEventArgs e) where T1 : IBasePresenter where T2 : IBaseView
        {
            // The board is positioned from the original source: that visual's origin, shifted by
            // (-10, -10), is mapped into Paper coordinates. An element at (200, 150) on the paper
            // places the board at (190, 140); a non-Visual original source gives (0, 0).
            var element = e.Source as FrameworkElement;
            var paper = ((KakuteiBPage3)Page).Paper;
            var orgSender = e.OriginalSource as Visual;
            Point target = orgSender == null
                               ? new Point(0, 0)
                               : orgSender.TransformToVisual(paper).Transform(new Point(-10, -10));
            // The layer is disabled while the board is open. The callback passed to the presenter
            // re-enables it and returns focus to the source element, so the layer stays disabled
            // until the presenter invokes that callback.
            IsEnabled = false;
            // element.Tag is handed to the presenter as the board's data for this field.
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>(paper, target, element.Tag,
                                            () => { IsEnabled = true; if (element != null) element.Focus(); });
        }
        /// <summary>
        /// KeyDownの場合のボードを表示する
        /// </summary>
        /// <param name="e"></param>
        private void ShowSlidingBoardWithKeyboard<T1, T2>(KeyEventArgs e) where T1 : IBasePresenter where T2 : IBaseView
        {
            // Same positioning and enable and disable sequence as the mouse version, taken from
            // the key event's source and original source.
            var element = e.Source as FrameworkElement;
            var paper = ((KakuteiBPage3)Page).Paper;
            var orgSender = e.OriginalSource as Visual;
            Point target = orgSender == null
                               ? new Point(0, 0)
                               : orgSender.TransformToVisual(paper).Transform(new Point(-10, -10));
            IsEnabled = false;
            _presenter.ShowKakuteiBSlidingBoard<T1, T2>(paper, target, element.Tag,
                                            () => { IsEnabled = true; if (element != null) element.Focus(); });
        }
        #endregion


        /// <summary>
        /// 山林所得金額ボードの表示
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown_OpenSanrinShotokuKingakuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the 山林 income amount board using the click position.
            ShowSlidingBoardWithMouse<ISanrinShotokuKingakuPresenter, ISanrinShotokuKingakuView>(e);
        }
        /// <summary>
        /// 山林所得金額ボードの表示KeyDownを捉える
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenSanrinShotokuKingakuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<ISanrinShotokuKingakuPresenter, ISanrinShotokuKingakuView>(e);
                e.Handled = true;
            }

            // This Enter branch does the same as EnterNextFocus: Shift selects the previous
            // element and no Shift the next.
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if (element != null)
                {
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    element.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 退職所得の所得金額ボードの表示
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown_OpenTaishokuShotokuKingakuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the 退職 income amount board using the click position.
            ShowSlidingBoardWithMouse<ITaishokuShotokuKingakuPresenter, ITaishokuShotokuKingakuView>(e);
        }

        /// <summary>
        /// 退職所得の所得金額ボードの表示KeyDownを捉える
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenTaishokuShotokuKingakuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<ITaishokuShotokuKingakuPresenter, ITaishokuShotokuKingakuView>(e);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                EnterNextFocus(e);
            }
        }


        /// <summary>
        /// 上場株式等の配当等に係る配当所得にする金額の計算書ボードの表示
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown_OpenBunriKazeiHaitouShotokuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the 配当 income board using the click position.
            ShowSlidingBoardWithMouse<IBunriKazeiHaitouShotokuPresenter, IBunriKazeiHaitouShotokuView>(e);
        }
        /// <summary>
        /// 上場株式等の配当等に係る配当所得にする金額の計算書ボードの表示KeyDownを捉える
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenBunriKazeiHaitouShotokuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<IBunriKazeiHaitouShotokuPresenter, IBunriKazeiHaitouShotokuView>(e);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                EnterNextFocus(e);
            }
        }
        /// <summary>
        /// 先物取引に係る譲渡所得等の所得金額の計算書ボードの表示
        /// </summary>
        private void Canvas_PreviewMouseLeftButtonDown_OpenBunriKazeiSakimonoShotokuBoard(object sender, MouseButtonEventArgs e)
        {
            // Opens the 先物 income board using the click position.
            ShowSlidingBoardWithMouse<IBunriKazeiSakimonoShotokuPresenter, IBunriKazeiSakimonoShotokuView>(e);
        }
        /// <summary>
        /// 先物取引に係る譲渡所得等の所得金額の計算書ボードの表示KeyDownを捉える
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenBunriKazeiSakimonoShotokuBoard(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                this.ShowSlidingBoardWithKeyboard<IBunriKazeiSakimonoShotokuPresenter, IBunriKazeiSakimonoShotokuView>(e);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                EnterNextFocus(e);
            }
        }

        #region 本年分以前で生じた純損失金額の内訳書ボード

        /// <summary>
        /// 本年分以前で生じた純損失金額の内訳ボードの特定
        /// </summary>
        private void OpenSBHKuriSonTokutei(object sender, MouseButtonEventArgs e)
        {
            // Each mouse overload forwards e.Source with a fixed block type, and each key overload
            // goes through OpenSBHKuriSon_KeyDown with the same block type. Tokutei maps to
            // 第一表_上場株式等, Joujou to 第三表 and Sakimono to 第四表.
            OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等);
        }
        private void OpenSBHKuriSonTokutei(object sender, KeyEventArgs e)
        {
            OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等);
        }
        /// <summary>
        /// 本年分以前で生じた純損失金額の内訳ボードの上場
        /// </summary>
        private void OpenSBHKuriSonJoujou(object sender, MouseButtonEventArgs e)
        {
            OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第三表);
        }
        private void OpenSBHKuriSonJoujou(object sender, KeyEventArgs e)
        {
            OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第三表);
        }
        /// <summary>
        /// 本年分以前で生じた純損失金額の内訳の先物
        /// </summary>
        private void OpenSBHKuriSonSakimono(object sender, MouseButtonEventArgs e)
        {
            OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第四表);
        }
        private void OpenSBHKuriSonSakimono(object sender, KeyEventArgs e)
        {
            OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第四表);
        }

        /// <summary>
        /// Shared key handling for the three block types: the key that ImeHelper.IsSpaceKey accepts
        /// opens the board, and Return or Enter moves focus using the Shift rule.
        /// </summary>
        private void OpenSBHKuriSon_KeyDown(object sender, KeyEventArgs e, HonnenKurikoshiSonshitsuBlockType blockType)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                OpenSBHKuriSon(e.Source, blockType);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FrameworkElement element = e.Source as FrameworkElement;
                if (element != null)
                {
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    element.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 本年分以前で生じた純損失金額の内訳ボードの表示
        /// </summary>
        /// <param name="element"></param>
        private void OpenSBHKuriSon(object element, HonnenKurikoshiSonshitsuBlockType blockType)
        {
            // Unlike the other boards, no position is computed here; Paper is cast to Grid, so it
            // has to be a Grid, and the presenter receives the element, this layer and the block
            // type.
            _presenter.ShowHonnenKurikoshiSonshitsuSlidingBoard((Grid)((KakuteiBPage3)Page).Paper, element as FrameworkElement, this, blockType);
        }

        #endregion

    }
}
