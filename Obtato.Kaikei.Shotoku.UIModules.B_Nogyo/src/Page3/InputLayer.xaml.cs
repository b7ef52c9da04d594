// Input layer of page 3, written from what B_NogyoPage3 calls on it: binding to the statement,
// the settings board on its first field, and the notice balloon of the page with its mask.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3
{
    public partial class InputLayer : UserControl
    {
        private B_NogyoPage3Presenter _presenter;

        /// <summary>
        /// 吹き出しを開く前にフォーカスのあった要素
        /// </summary>
        private IInputElement _inputElement;

        public IB_NogyoPage3 Page { get; set; }

        public InputLayer()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.first.Focus();
        }

        public void BindData(B_NogyoPage3Presenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }

        private void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            _presenter.ShowKihonSetteiBoard((this.Page as B_NogyoPage3).Paper, e.Source as FrameworkElement, this);
        }

        private void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                _presenter.ShowKihonSetteiBoard((this.Page as B_NogyoPage3).Paper, e.Source as FrameworkElement, this);
                e.Handled = true;
            }
        }

        #region お知らせ

        /// <summary>
        /// 指定したお知らせで吹き出しを作り直します。
        /// </summary>
        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages, B_NogyoPage3Presenter presenter)
        {
            // The close subscription is made once; any view's close releases the mask.
            if (!_subscribed)
            {
                _subscribed = true;
                presenter.GetEvent<ShosaiCloseEvent>().Subscribe(_ =>
                {
                    sosGrid.Visibility = Visibility.Collapsed;
                    sosGrid.Focusable = false;
                }, ThreadOption.UIThread, true);
            }

            shosaiMsg.Children.Clear();
            foreach (var message in messages)
            {
                // Only the breakdown and depreciation notices have a detail text for the balloon.
                if (message.Key != お知らせメッセージID.B202 && message.Key != お知らせメッセージID.B203)
                {
                    continue;
                }
                var item = new OshiraseItem(presenter.GetEvent<WriteOperationLogEvent>());
                item.NotifyMessage = message.Value.詳細メッセージ;
                item.SetHyperLinkToOshiraseDetail(message.Key, presenter.GetEvent<ShowKaikeiScreenEvent>());
                shosaiMsg.Children.Add(item);
            }
        }

        private bool _subscribed;

        private void image1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _inputElement = FocusManager.GetFocusedElement(FocusManager.GetFocusScope(this));
            ToggleMessage();
        }

        /// <summary>
        /// 吹き出しの表示、非表示を切り替えます。開くときは差額バーの上に置き、マスクを掛けます。
        /// </summary>
        public void ToggleMessage()
        {
            ShosaiOshiraseUtil.SortZIndex(this.MainCanvas);
            if (shosai.Visibility == Visibility.Hidden)
            {
                Canvas.SetTop(shosai, Canvas.GetTop(hilight) + 2 - shosai.ActualHeight);
                Canvas.SetLeft(shosai, Canvas.GetLeft(hilight) + (hilight.Width - shosai.Width) / 2);
                shosai.Visibility = Visibility.Visible;
                sosGrid.Visibility = Visibility.Visible;
                sosGrid.Focusable = true;
                _presenter.PublishShosaiOpenEvent(_inputElement);
            }
            else
            {
                shosai.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _presenter.PublishShosaiCloseRequestEvent();
        }

        private void sosGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    _presenter.PublishShosaiCloseRequestEvent();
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
    }
}
