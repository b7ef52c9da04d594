/*
 * Code-behind for the Page3 input layer: it turns clicks and keys on canvas regions into presenter
 * calls that open the basic settings board or the sales/purchase breakdown sliding board, flips
 * the rent rows' key-money/renewal-fee choice in the DataContext, and runs the detail notice popup
 * and mask. The presenter field is set only by MakeShosaiOshirase, so every handler that reaches
 * the presenter depends on that call coming first. Space opens or toggles; Enter moves focus
 * forward and Shift+Enter back. Mask clicks, Escape and a hidden SagakuCanvas send close requests.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Core.Data;
using Obtato.Kaikei.Shotoku.Core.Interaction;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Diagnostics;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.ValueShaping;
using Obtato.Kaikei.Shotoku.Library.UI.Forms.Parts;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.SlidingBordData;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.JunkenUtils;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
    /// <summary>
    /// 入力レイヤー
    /// </summary>
    public partial class InputLayer : UserControl
    {
        #region プロパティ

        /// <summary>
        /// ビューを保持します。
        /// </summary>
        public IB_IppanPage3 Page { get; set; }

        #endregion

        #region フィールド

        /// <summary>
        /// インスタンス
        /// </summary>
        private B_IppanPage3Presenter _presenter;

        /// <summary>
        /// 詳細表示中要素のフォーカス
        /// </summary>
        private IInputElement _inputElement;
        #endregion

        #region インスタンスメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputLayer()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Each time the layer turns visible, keyboard focus goes to 売上明細TextBlock, so keyboard
        /// work on the page starts there; turning invisible does nothing.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(売上明細TextBlock);
            }
        }

        /// <summary>
        /// Loaded sets the same focus, covering the first display of the layer.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            売上明細TextBlock.Focus();
        }

        #region 詳細表示機能

        #region 基本設定表示機能

        /// <summary>
        /// マウスクリック時の処理です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var target = e.Source as FrameworkElement;
            // The page is cast to B_IppanPage3 to reach its Paper, which the board receives as
            // parent together with the clicked element and this layer.
            _presenter.ShowKihonSetteiBoard((Page as B_IppanPage3).Paper, target, this);
        }

        /// <summary>
        /// キー押下時の処理です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Space, as ImeHelper.IsSpaceKey judges it, opens the same board as a click; marking
            // the preview event handled keeps the key from reaching the focused element.
            if (ImeHelper.IsSpaceKey(e))
            {
                var target = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((Page as B_IppanPage3).Paper, target, this);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var elm = e.Source as FrameworkElement;

                if (elm != null)
                {
                    // Shift held gives Previous, otherwise Next: Enter moves to the next element
                    // in tab order and Shift+Enter to the previous one.
                    var r = (Keyboard.Modifiers & ModifierKeys.Shift) > 0
                    ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elm.MoveFocus(new TraversalRequest(r));
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region 地代家賃権利金切替えボタンイベント

        /// <summary>
        /// 地代家賃権利金切替えボタンイベント(マウスクリック)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void ToggleCircle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBlock).Focus();
            // The sender is focused first so keyboard focus follows the clicked circle; the
            // element's Name then selects which entry is toggled.
            var elm = e.Source as FrameworkElement;
            ToggleCircle(elm.Name);
        }

        /// <summary>
        /// 地代家賃権利金切替えボタンイベント(キーボード押下)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void ToggleCircle_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the circle like a click; Enter and Shift+Enter navigate as in the
            // basic settings key handler.
            if (ImeHelper.IsSpaceKey(e))
            {
                var elm = e.Source as FrameworkElement;
                ToggleCircle(elm.Name);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var elm = e.Source as FrameworkElement;

                if (elm != null)
                {
                    var r = (Keyboard.Modifiers & ModifierKeys.Shift) > 0
                    ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elm.MoveFocus(new TraversalRequest(r));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 地代家賃権利金切替
        /// </summary>
        /// <param name="controlName">コントロール名</param>
        private void ToggleCircle(string controlName)
        {
            // Without a DataContext there is no statement to change, so the request is ignored.
            if (DataContext == null)
                return;

            int i = 0;
            青色申告決算書_一般用Page3地代家賃権利金または更新料種別 value = 0;
            // The name picks both the kind and the row: kenri1 means 権利金 on row 0, koushin2 means
            // 更新料 on row 1. An unmatched name leaves the value at 0 and the row at 0.
            switch (controlName)
            {
                case "kenri1":
                    value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.権利金;
                    i = 0;
                    break;
                case "kenri2":
                    value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.権利金;
                    i = 1;
                    break;
                case "koushin1":
                    value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.更新料;
                    i = 0;
                    break;
                case "koushin2":
                    value = 青色申告決算書_一般用Page3地代家賃権利金または更新料種別.更新料;
                    i = 1;
                    break;
                default:
                    // ここには来ない
                    break;
            }
            // The DataContext must be a 青色申告決算書_一般用, since any other type makes this cast throw;
            // only the first Page3 entry is edited.
            var data = (青色申告決算書_一般用)this.DataContext;
            // Choosing the kind a row already holds clears it to null; otherwise the row switches
            // to that kind. Example: with row 0 holding 権利金, kenri1 clears it and koushin1 sets
            // 更新料.
            if (data.Page3[0].地代家賃[i].権利金または更新料.種別 != value)
            {
                data.Page3[0].地代家賃[i].権利金または更新料.種別 = value;
            }
            else
            {
                data.Page3[0].地代家賃[i].権利金または更新料.種別 = null;
            }
        }
        #endregion

        #region お知らせ
        /// <summary>
        /// お知らせメッセージを作ります
        /// </summary>
        /// <param name="messages">対象ビューのメッセージ一覧</param>
        /// <param name="presenter">イベント受取に使うためのPresenter</param>
        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages, B_IppanPage3Presenter presenter)
        {
            // The presenter is stored and the close subscription made only on the first call;
            // later calls just clear and rebuild the message list.
            if (_presenter == null)
            {
                _presenter = presenter;
                // 詳細非表示
                _presenter.GetEvent<ShosaiCloseEvent>().Subscribe(
                    s =>
                    {
                        // This handler ignores the view name, so any ShosaiCloseEvent hides the
                        // mask and stops it from taking focus.
                        sosGrid.Visibility = Visibility.Hidden;
                        sosGrid.Focusable = false;
                    }
                    , ThreadOption.UIThread, true);
            }

            // 順に回して登録
            shosaiMsg.Children.Clear();

            // Only the two notices with detail text, the breakdown mismatch (B202) and the
            // depreciation mismatch (B203), are shown on this page. Every other message is skipped.
            foreach (var item in messages)
            {
                if (item.Key == お知らせメッセージID.B202
                    || item.Key == お知らせメッセージID.B203)
                {
                    // Each item reports operations through the stored presenter's
                    // WriteOperationLogEvent.
                    var targetComment = new Obtato.Kaikei.Shotoku.Library.UserCtrls.OshiraseItem(_presenter.GetEvent<WriteOperationLogEvent>());

                    //詳細メッセージを追加
                    targetComment.NotifyMessage = item.Value.詳細メッセージ;
                    // The link takes ShowKaikeiScreenEvent from the presenter passed to this call
                    // rather than the stored one, keyed by the message ID.
                    targetComment.SetHyperLinkToOshiraseDetail(item.Key, presenter.GetEvent<ShowKaikeiScreenEvent>());
                    shosaiMsg.Children.Add(targetComment);
                }
            }
        }

        /// <summary>
        /// 詳細情報マスク表示イメージクリックイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void image1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // フォーカスマネージャからフォーカスされているコントロールを取得
            DependencyObject focusScope = FocusManager.GetFocusScope(this);
            // The element focused before the click is remembered, because ToggleMessage passes it
            // along with the detail-open event.
            _inputElement = FocusManager.GetFocusedElement(focusScope);

            ToggleMessage();
        }

        /// <summary>
        /// 詳細情報の表示切替
        /// </summary>
        public void ToggleMessage()
        {
            ShosaiOshiraseUtil.SortZIndex(MainCanvas);

            // Only Hidden counts as closed; any other state, Collapsed included, takes the hiding
            // branch, which hides just the popup and leaves the mask to the ShosaiCloseEvent
            // subscription.
            if (shosai.Visibility == Visibility.Hidden)
            {
                // 詳細情報表示

                // 選択された項目の左上座標を取得
                double left = Canvas.GetLeft(hilight);
                // The popup's bottom edge sits 2 units below the top of hilight, centered on it
                // horizontally. Example: hilight at left 100, top 50, width 60, popup 200 wide and
                // 80 high gives top 52 − 80 = −28 and left 100 + (60 − 200) / 2 = 30. Hidden,
                // unlike Collapsed, keeps the popup in layout, so its ActualHeight can already be
                // known here.
                double top = Canvas.GetTop(hilight) + 2;

                // 詳細情報コントロールの表示位置を確定
                Canvas.SetTop(shosai, top - shosai.ActualHeight);
                Canvas.SetLeft(shosai, left + (hilight.Width - shosai.Width) / 2);

                // 詳細情報表示、Loaded発生
                shosai.Visibility = Visibility.Visible;

                // マスク表示
                sosGrid.Visibility = Visibility.Visible;

                // フォーカスを当てられるようにする
                sosGrid.Focusable = true;

                // 詳細表示を開くイベント発行
                _presenter.PublishShosaiOpenEvent(_inputElement);
            }
            else
            {
                // 詳細情報非表示、Unloaded発生
                shosai.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// ダイアログ非表示時イベントを取る
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void SagakuCanvas_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The canvas's own Visibility is checked, not e.NewValue, so a close request goes out
            // only when the canvas itself is set Hidden; becoming visible, or invisible through an
            // ancestor or Collapsed, sends nothing.
            if ((sender as Canvas).Visibility == Visibility.Hidden)
            {
                // 詳細表示を閉じるイベント発行
                _presenter.PublishShosaiCloseRequestEvent();
            }
        }

        #endregion

        #region 売上収入金額又は仕入金額の内訳

        /// <summary>
        /// 売上明細・仕入明細のクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Canvas_MouseLeftButtonDown_OpenUriageShiireMeisaiDialog(object sender, MouseButtonEventArgs e)
        {
            var elem = e.Source as FrameworkElement;

            // A Tag of "青色申告決算書_売上" anchors the board at 売上明細TextBlock; any other Tag uses
            // 仕入明細TextBlock.
            TextBlock textBlock = (string)elem.Tag == "青色申告決算書_売上"
                ? 売上明細TextBlock
                : 仕入明細TextBlock;

            this.ShowSlidingBoard<IUriageShiireMeisaiPresenter, IUriageShiireMeisaiView>(e, textBlock);
        }

        /// <summary>
        /// 売上明細テキストエリアから、キーで押下したイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void Canvas_PreviewKeyDown_OpenUriageShiireMeisaiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                // No anchor is passed from the keyboard path, so ShowSlidingBoard positions the
                // board from e.OriginalSource.
                this.ShowSlidingBoard<IUriageShiireMeisaiPresenter, IUriageShiireMeisaiView>(e, null);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var elm = e.Source as FrameworkElement;

                if (elm != null)
                {
                    var r = (Keyboard.Modifiers & ModifierKeys.Shift) > 0
                    ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    elm.MoveFocus(new TraversalRequest(r));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 売上明細と仕入明細をスライディングボードで開く処理を共通化
        /// </summary>
        /// <typeparam name="T1">スライディングボードのPresenterの型</typeparam>
        /// <typeparam name="T2">スライディングボードのビューの型</typeparam>
        /// <param name="e">イベント情報</param>
        /// <param name="subElm">表示位置の基準とする要素</param>
        private void ShowSlidingBoard<T1, T2>(RoutedEventArgs e, FrameworkElement subElm = null)
            where T1 : IBasePresenter
            where T2 : IBaseView
        {
            var elem = e.Source as FrameworkElement;
            var parent = (Page as B_IppanPage3).Paper;
            var target = subElm ?? e.OriginalSource;
            var source = target as Visual;
            // The board goes at the anchor's (-10, -10) point in Paper coordinates, 10 units left
            // of and above its top-left corner: an anchor at (200, 300) on the paper gives (190,
            // 290). A non-Visual anchor gives (0, 0).
            Point location = source != null
                ? source.TransformToVisual(parent).Transform(new Point(-10, -10))
                : new Point(0, 0);
            // The layer stays disabled until the callback passed below sets IsEnabled back to true
            // and refocuses the element that raised the event.
            this.IsEnabled = false;

            // The load callback casts its first argument to UriageShiireMeisaiPresenter and loads
            // data keyed by the source element's Tag, the same Tag also handed to
            // ShowWIppanSlidingBoard.
            _presenter.ShowWIppanSlidingBoard<T1, T2>(parent, location, elem.Tag, () => { this.IsEnabled = true; if (elem != null) { elem.Focus(); } }, (p1, p2) => (p1 as UriageShiireMeisaiPresenter).LoadData((string)elem.Tag));
        }

        #endregion

        #region キーイベント

        /// <summary>
        /// 詳細説明領域の外をクリックした時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the mask outside the popup asks for the detail display to close.
            _presenter.PublishShosaiCloseRequestEvent();
        }

        /// <summary>
        /// 詳細説明領域上でのキー押下時
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape requests closing; arrows and Tab are marked handled so focus cannot move off
            // the mask while it is open.
            switch (e.Key)
            {
                case Key.Escape:
                    _presenter.PublishShosaiCloseRequestEvent();
                    e.Handled = true;
                    break;
                case Key.Left:
                case Key.Right:
                case Key.Up:
                case Key.Down:
                case Key.Tab:
                    e.Handled = true;
                    break;
            }
        }

        #endregion
        #endregion
    }
}
