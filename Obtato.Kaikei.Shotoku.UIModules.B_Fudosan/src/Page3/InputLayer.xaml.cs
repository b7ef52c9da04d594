/*
 * Handles input on page 3. It moves focus to the first field when the layer loads or becomes
 * visible, and opens the KihonSettei board from callout areas on click or Space. It toggles the
 * key-money or renewal-fee type in the bound data, and shows and hides the notice callout and its
 * mask. Enter moves focus forward and Shift+Enter moves it back. Handlers that use _presenter
 * depend on an earlier MakeShosaiOshirase call, which is the only place that sets it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3
{
    public partial class InputLayer : UserControl
    {
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set once, by the first MakeShosaiOshirase call. Later calls keep this presenter.
        /// </summary>
        private B_FudosanPage3Presenter _presenter;

        /// <summary>
        /// The KihonSettei handlers cast this to B_FudosanPage3 and pass its Paper as the board's
        /// anchor element.
        /// </summary>
        public IB_FudosanPage3 Page { get; set; }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Refocusing on every change to visible, not only on Loaded, puts the cursor back on
            // first each time the layer is shown again.
            if (e.Property == UserControl.IsVisibleProperty && (bool)e.NewValue)
            {
                this.first.Focus();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }


        /// <summary>
        /// 吹き出しエリアで これから入力する予定の項目を入力できるKihonSetteiBoardを開く
        /// </summary>
        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var element = e.Source as FrameworkElement;
            // The board receives the page's paper, the clicked element and this layer.
            this._presenter.ShowKihonSetteiBoard(((Page as B_FudosanPage3).Paper as FrameworkElement), element, this);
        }

        /// <summary>
        /// 吹き出しエリアスペースキーかエンターキーで これから入力する予定の項目を入力できるKihonSetteiBoardを開く
        /// </summary>
        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Marking Space as handled stops it from also reaching the focused control.
            if (ImeHelper.IsSpaceKey(e))
            {
                var element = e.Source as FrameworkElement;
                this._presenter.ShowKihonSetteiBoard(((Page as B_FudosanPage3).Paper as FrameworkElement), element, this);
                e.Handled = true;
            }
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var control = e.Source as FrameworkElement;
                if (control != null)
                {
                    // For example, Shift+Enter on the second field moves focus back to the first,
                    // while plain Enter moves it to the third.
                    FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    control.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The TextBlock is focused first so that later Space or Enter presses reach
        /// ToggleCircle_KeyDown. The element's Name picks which circle toggles.
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBlock).Focus();
            var element = e.Source as FrameworkElement;
            ToggleCircle(element.Name);
        }

        private void ToggleCircle_KeyDown(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                var element = e.Source as FrameworkElement;
                ToggleCircle(element.Name);
                e.Handled = true;
            }
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var control = e.Source as FrameworkElement;
                if (control != null)
                {
                    FocusNavigationDirection direction = (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    control.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        private void ToggleCircle(string controlName)
        {
            // With no bound data there is nothing to toggle.
            if (this.DataContext == null)
            {
                return;
            }

            // iIndex が 0なら権利金支払額
            // iIndex が 1なら更新料支払額
            var iIndex = 0;
            // The kenri names keep this zero enum value, and the koushin names switch it to 更新料.
            // Any other name falls through to row 0 with the zero value.
            青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別 typeOfContent = 0;
            switch (controlName)
            {
                case "kenri1":
                    iIndex = 0;
                    break;
                case "kenri2":
                    iIndex = 1;
                    break;
                case "koushin1":
                    iIndex = 0;
                    typeOfContent = 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別.更新料;
                    break;
                case "koushin2":
                    iIndex = 1;
                    typeOfContent = 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別.更新料;
                    break;
            }

            // 選択中の種別なら解除し、そうでなければ選択した種別を設定します
            var dataContext = (青色申告決算書_不動産所得用)this.DataContext;
            // Example: clicking koushin2 while row 1 already holds 更新料 clears it to null, and a
            // second click sets 更新料 again. Clicking kenri1 while row 0 holds 更新料 replaces it with
            // the zero value.
            if (dataContext.Page3[0].地代家賃[iIndex].権利金または更新料.種別 == typeOfContent)
            {
                dataContext.Page3[0].地代家賃[iIndex].権利金または更新料.種別 = null;
            }
            else
            {
                dataContext.Page3[0].地代家賃[iIndex].権利金または更新料.種別 = typeOfContent;
            }
        }


        #region お知らせ

        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages, B_FudosanPage3Presenter presenter)
        {
            // The presenter and the close subscription are attached on the first call only, so
            // repeated calls add no duplicate handlers.
            if (this._presenter == null)
            {
                this._presenter = presenter;
                {
                    var eventAggregator = _presenter.GetEvent<ShosaiCloseEvent>();
                    eventAggregator.Subscribe((_) =>
                    {
                        // This handler ignores the view name, so a close event from any view hides
                        // the mask.
                        sosGrid.Visibility = System.Windows.Visibility.Collapsed;
                        sosGrid.Focusable = false;
                    }, ThreadOption.UIThread, true);
                }

            }

            // The callout's messages are rebuilt from scratch on each call.
            shosaiMsg.Children.Clear();

            foreach (var message in messages)
            {
                // だいたい 定型以外でスペシャルで用いるメッセージのみ、吹き出しの表示ロジックがことなる
                switch (message.Key)
                {
                    // Only B202 and B203 become callout items; other IDs are skipped. Each item
                    // logs through WriteOperationLogEvent and links to the accounting screen
                    // event.
                    case お知らせメッセージID.B202:
                    case お知らせメッセージID.B203:
                        {
                            var oshi = new OshiraseItem(this._presenter.GetEvent<WriteOperationLogEvent>());
                            oshi.NotifyMessage = message.Value.詳細メッセージ;
                            oshi.SetHyperLinkToOshiraseDetail(message.Key, presenter.GetEvent<ShowKaikeiScreenEvent>());
                            this.shosaiMsg.Children.Add(oshi);
                            break;
                        }
                }
            }
        }

        private void image1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The element focused within this control's scope is recorded before toggling, so it
            // can be sent with the open event.
            var scope = FocusManager.GetFocusScope(this);
            _inputElement = FocusManager.GetFocusedElement(scope);

            ToggleMessage();
        }

        public void ToggleMessage()
        {
            ShosaiOshiraseUtil.SortZIndex(this.MainCanvas);
            if (shosai.Visibility == System.Windows.Visibility.Hidden)
            {
                // The callout sits above the highlight and is centred on it. For example, with the
                // highlight at left 100, top 300 and width 60, and the callout 200 wide and 80
                // tall, the callout goes to left 30 and top 222.
                var left = Canvas.GetLeft(hilight);
                var top = Canvas.GetTop(hilight) + 2;
                // The callout is Hidden rather than Collapsed, so WPF still lays it out and
                // ActualHeight is already valid here.
                Canvas.SetTop(this.shosai, top - this.shosai.ActualHeight);
                Canvas.SetLeft(this.shosai, left + (hilight.Width - this.shosai.Width) / 2);
                this.shosai.Visibility = System.Windows.Visibility.Visible;
                sosGrid.Visibility = System.Windows.Visibility.Visible;
                sosGrid.Focusable = true;

                // This sends the element recorded at the last image click, or null if there has
                // been none.
                _presenter.PublishShosaiOpenEvent(_inputElement);
            }
            else
            {
                // Only the callout is hidden here. The sosGrid mask is left for the
                // ShosaiCloseEvent subscription to hide.
                this.shosai.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void SagakuCanvas_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to Hidden requests a close; becoming visible or collapsed does not.
            if ((sender as Canvas).Visibility == System.Windows.Visibility.Hidden)
            {
                _presenter.PublishShosaiCloseRequestEvent();
            }
        }
        #endregion

        #region 吹き出しフォーカス制御


        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._presenter.PublishShosaiCloseRequestEvent();
        }

        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape requests a close. Tab and the arrow keys are swallowed so focus cannot move
            // out of the mask, and other keys pass through.
            switch (e.Key)
            {
                case Key.Escape:
                    this._presenter.PublishShosaiCloseRequestEvent();
                    e.Handled = true;
                    return;
                case Key.Tab:
                case Key.Up:
                case Key.Down:
                case Key.Left:
                case Key.Right:
                    e.Handled = true;
                    return;
                default:
                    return;
            }
        }

        #endregion

        /// <summary>
        /// Holds the focused element captured on an image click, which is published when the
        /// callout opens.
        /// </summary>
        private IInputElement _inputElement;
    }
}
