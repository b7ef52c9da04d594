/*
 * Handles input on Page2 of the general-use income and expense statement form. Clicking a canvas
 * or pressing space on it opens either a basic-settings board or a sales and purchase detail board
 * over the page's Paper. Enter and Shift+Enter move focus forward and back. Circle marks toggle
 * the kind of key money or renewal fee on the bound data. A details popup with its focus-trapping
 * mask is shown and hidden through events on the presenter. The presenter is only set by
 * MakeShosaiOshirase, so that method must run before any handler that uses _presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
   /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Set once, by the first MakeShosaiOshirase call, and shared by every handler that opens a
        /// board or publishes a details event.
        /// </summary>
        private W_IppanPage2Presenter _presenter;
        /// <summary>
        /// Element that had focus in this control's focus scope when the details icon was pressed;
        /// it is passed along with the open event.
        /// </summary>
        private IInputElement _inputElement;
        /// <summary>
        /// Expected to be a W_IppanPage2, since the handlers cast it to reach its Paper.
        /// </summary>
        public IW_IppanPage2 Page { get; set; }

        public InputLayer(){ InitializeComponent(); }

        /// <summary>
        /// Puts focus back on the sales detail entry each time the layer becomes visible, not only
        /// on first load.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == UserControl.IsVisibleProperty && (bool)e.NewValue)
            {
                this.売上明細TextBlock.Focus();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.売上明細TextBlock.Focus();
        }

        /// <summary>
        /// Opens the basic-settings board over the page's Paper, with the clicked element as the
        /// source.
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var elem = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard((Page as W_IppanPage2).Paper, elem, this);
        }

        /// <summary>
        /// Space opens the basic-settings board like a click does; Enter moves to the next
        /// focusable element and Shift+Enter to the previous one.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var elem = e.Source as FrameworkElement;
                this._presenter.ShowKihonSetteiBoard((Page as W_IppanPage2).Paper, elem, this);
                e.Handled = true;
            }
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var target = e.Source as FrameworkElement;
                if (target != null)
                {
                    var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    target.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Maps a clicked Path to its TextBlock so the board is anchored at the label text; any
        /// other source leaves subElm null, and the board is then anchored at e.OriginalSource.
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenUriageShiireMeisaiDialog(object sender, MouseButtonEventArgs e)
        {
            var sourceElement = e.Source as FrameworkElement;
            FrameworkElement subElm;
            if (sourceElement == this.売上明細Path) subElm = this.売上明細TextBlock;
            else if (sourceElement == this.仕入明細Path) subElm = this.仕入明細TextBlock;
            else if (sourceElement == this.売上うち軽減税率対象Path) subElm = this.売上うち軽減税率対象TextBlock;
            else if (sourceElement == this.仕入うち軽減税率対象Path) subElm = this.仕入うち軽減税率対象TextBlock;
            else subElm = null;

            ShowSlidingBoard<IUriageShiireMeisaiPresenter, IUriageShiireMeisaiView>(e, subElm);
        }
        /// <summary>
        /// The keyboard route passes no subElm, so the board is anchored at the element that raised
        /// the key event.
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenUriageShiireMeisaiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                ShowSlidingBoard<IUriageShiireMeisaiPresenter, IUriageShiireMeisaiView>(e);
                e.Handled = true;
            }
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var target = e.Source as FrameworkElement;
                if (target != null)
                {
                    var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    target.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Opens a sliding board over the page's Paper and disables this layer until the board's
        /// close callback enables it again and refocuses the source element. The source element's
        /// Tag is passed to the board, and the detail presenter loads its data from the same Tag as
        /// a string.
        /// </summary>
        private void ShowSlidingBoard<T1, T2>(RoutedEventArgs e, FrameworkElement subElm = null)
            where T1 : IBasePresenter
            where T2 : IBaseView
        {
            var elem = e.Source as FrameworkElement;
            var paper = (Page as W_IppanPage2).Paper;

            var toVisual = (subElm ?? e.OriginalSource) as Visual;
            // The point (-10, -10) in the anchor's coordinates is mapped onto Paper, so the board
            // opens 10 px up and to the left of the anchor's top-left corner. With no Visual to
            // anchor to, it opens at Paper's origin (0, 0).
            var origin = toVisual == null ? new Point() : toVisual.TransformToVisual(paper).Transform(new Point(-10, -10));

            IsEnabled = false;
            _presenter.ShowWIppanSlidingBoard<T1, T2>(paper, origin, elem.Tag, () =>
            {
                IsEnabled = true;
                if (elem != null) elem.Focus();
            },
            (presenter, view) =>
            {
                (presenter as UriageShiireMeisaiPresenter).LoadData((String)elem.Tag);
            });
        }

        /// <summary>
        /// The TextBlock is focused first, so a later Space or Enter reaches ToggleCircle_KeyDown.
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBlock).Focus();
            var elm = e.Source as FrameworkElement;
            ToggleCircle(elm.Name);
        }
        /// <summary>
        /// Turns the circle mark into a toggle on the bound data. A first click sets the row's
        /// kind, and clicking the same mark again clears it to null. Clicking the other mark in the
        /// same row replaces the kind.
        /// </summary>
        private void ToggleCircle(String controlName)
        {
            // Nothing is toggled until the form data is bound.
            if (this.DataContext == null) return;

            int index = 0;
            収支内訳書_一般用Page2地代家賃権利金または更新料種別 type = default(収支内訳書_一般用Page2地代家賃権利金または更新料種別);

            // Names ending in 1 map to row 0 and names ending in 2 to row 1. The kenri names keep
            // the enum's default value as the kind, while the koushin names use 更新料. Any other
            // name falls through with row 0 and the default kind.
            switch(controlName)
            {
                case "kenri1":
                    index = 0;
                    break;
                case "kenri2":
                    index = 1;
                    break;
                case "koushin1":
                    index = 0;
                    type = 収支内訳書_一般用Page2地代家賃権利金または更新料種別.更新料;
                    break;
                case "koushin2":
                    index = 1;
                    type = 収支内訳書_一般用Page2地代家賃権利金または更新料種別.更新料;
                    break;
            }

            var data = (収支内訳書_一般用)this.DataContext;
            if (data.Page2[0].地代家賃[index].権利金または更新料.種別 == type)
            {
                //１回目がクリックされたら権利金選択
                //２回目がクリックされたら選択なし
                data.Page2[0].地代家賃[index].権利金または更新料.種別 = null;
            }
            else
            {
                data.Page2[0].地代家賃[index].権利金または更新料.種別 = type;
            }
        }

        /// <summary>
        /// Space toggles the focused circle the same way a click does; Enter and Shift+Enter move
        /// focus like the canvas handlers do.
        /// </summary>
        private void ToggleCircle_KeyDown(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var elem = e.Source as FrameworkElement;
                ToggleCircle(elem.Name);
                e.Handled = true;
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var target = e.Source as FrameworkElement;
                if (target != null)
                {
                    var direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    target.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        #region お知らせ詳細表示

        /// <summary>
        /// The presenter is taken and the close event subscribed only on the first call; later
        /// calls rebuild the notice list only. Only the two notices with detail text, the breakdown
        /// mismatch (B202) and the depreciation mismatch (B203), are shown.
        /// </summary>
        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages, W_IppanPage2Presenter presenter)
        {
            // On the first call only, the close event is subscribed, and it hides the mask and
            // removes it from focus. The final true keeps a strong reference to the handler, so
            // this one subscription lasts for later calls too.
            if (this._presenter == null)
            {
                this._presenter = presenter;
                this._presenter.GetEvent<ShosaiCloseEvent>().Subscribe(s =>
                {
                    this.sosGrid.Visibility = Visibility.Collapsed;
                    this.sosGrid.Focusable = false;
                }, ThreadOption.UIThread, true);
            }
            // The list is cleared on every call, so repeated calls never show a notice twice.
            this.shosaiMsg.Children.Clear();

            foreach (var message in messages)
            {
                if (message.Key == お知らせメッセージID.B202 || message.Key == お知らせメッセージID.B203)
                {
                    var item = new Library.UserCtrls.OshiraseItem(_presenter.GetEvent<WriteOperationLogEvent>());
                    item.NotifyMessage = message.Value.詳細メッセージ;
                    item.SetHyperLinkToOshiraseDetail(message.Key, presenter.GetEvent<ShowKaikeiScreenEvent>());
                    this.shosaiMsg.Children.Add(item);
                }
            }
        }
        /// <summary>
        /// The focused element is read in PreviewMouseDown, before the click can move focus to the
        /// icon.
        /// </summary>
        private void image1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var active = FocusManager.GetFocusScope(this);
            this._inputElement = FocusManager.GetFocusedElement(active);
            this.ToggleMessage();
        }
        /// <summary>
        /// Shows the details popup when it is exactly Hidden; otherwise it only hides the popup and
        /// leaves the mask alone. A Collapsed popup therefore takes the hide branch.
        /// </summary>
        public void ToggleMessage()
        {
            ShosaiOshiraseUtil.SortZIndex(this.MainCanvas);
            if (this.shosai.Visibility == Visibility.Hidden)
            {
                // The popup is placed with its bottom edge 2 px below the top of the highlight and
                // is centred on it. For example, with the highlight at Left 100, Top 50 and Width
                // 40, and the popup 200 wide and 80 tall: top = 52 - 80 = -28 and left = 100 + (40
                // - 200) / 2 = 20.
                var outX = Canvas.GetLeft(this.hilight);
                var outY = Canvas.GetTop(this.hilight) + 2;
                Canvas.SetTop(this.shosai, outY - this.shosai.ActualHeight);
                Canvas.SetLeft(this.shosai, outX + (this.hilight.Width - this.shosai.Width) / 2);
                this.shosai.Visibility = Visibility.Visible;
                this.sosGrid.Visibility = Visibility.Visible;
                this.sosGrid.Focusable = true;
                this._presenter.PublishShosaiOpenEvent(this._inputElement);
            }
            else
            {
                this.shosai.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Asks for a close only when the canvas's own Visibility is Hidden, not when it stops
        /// being visible because an ancestor was hidden or collapsed.
        /// </summary>
        private void SagakuCanvas_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var canvas = (sender as Canvas);
            if (canvas.Visibility == Visibility.Hidden)
            {
                this._presenter.PublishShosaiCloseRequestEvent();
            }
        }

        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._presenter.PublishShosaiCloseRequestEvent();
        }

        /// <summary>
        /// Escape asks for a close. Tab and the arrow keys are swallowed, so focus cannot leave the
        /// mask while it is shown.
        /// </summary>
        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    this._presenter.PublishShosaiCloseRequestEvent();
                    e.Handled = true;
                    break;
                case Key.Tab:
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    e.Handled = true;
                    break;
            }
        }

        #endregion
    }
}
