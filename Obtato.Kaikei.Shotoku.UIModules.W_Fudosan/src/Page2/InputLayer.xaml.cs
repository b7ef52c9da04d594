using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// [帳票]不動産所得用画面2Pの入力部分です。
    /// </summary>
    public partial class InputLayer : UserControl
    {
        private W_FudosanPage2Presenter _presenter;
        private IInputElement _inputElement;

        public IW_FudosanPage2 Page { get; set; }

        public InputLayer()
        {
            InitializeComponent();
        }

        #region お知らせ詳細表示

        /// <summary>
        /// The presenter is taken and the close event subscribed on the first call; each call
        /// rebuilds the notices of the fixed-asset difference (B202, B203).
        /// </summary>
        public void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages, W_FudosanPage2Presenter presenter)
        {
            if (this._presenter == null)
            {
                this._presenter = presenter;
                this._presenter.GetEvent<ShosaiCloseEvent>().Subscribe(s =>
                {
                    this.sosGrid.Visibility = Visibility.Collapsed;
                    this.sosGrid.Focusable = false;
                }, ThreadOption.UIThread, true);
            }
            this.shosaiMsg.Children.Clear();

            foreach (var message in messages)
            {
                if (message.Key == お知らせメッセージID.B202 || message.Key == お知らせメッセージID.B203)
                {
                    var item = new OshiraseItem(this._presenter.GetEvent<WriteOperationLogEvent>());
                    item.NotifyMessage = message.Value.詳細メッセージ;
                    item.SetHyperLinkToOshiraseDetail(message.Key, presenter.GetEvent<ShowKaikeiScreenEvent>());
                    this.shosaiMsg.Children.Add(item);
                }
            }
        }

        private void image1_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var scope = FocusManager.GetFocusScope(this);
            this._inputElement = FocusManager.GetFocusedElement(scope);
            this.ToggleMessage();
        }

        /// <summary>
        /// Opens the notice above the difference bar's highlight, or hides it when it is open.
        /// </summary>
        public void ToggleMessage()
        {
            ShosaiOshiraseUtil.SortZIndex(this.MainCanvas);
            if (this.shosai.Visibility == Visibility.Hidden)
            {
                var left = Canvas.GetLeft(this.hilight);
                var top = Canvas.GetTop(this.hilight) + 2;
                Canvas.SetTop(this.shosai, top - this.shosai.ActualHeight);
                Canvas.SetLeft(this.shosai, left + (this.hilight.Width - this.shosai.Width) / 2);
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

        private void SagakuCanvas_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((sender as Canvas).Visibility == Visibility.Hidden && this._presenter != null)
            {
                this._presenter.PublishShosaiCloseRequestEvent();
            }
        }

        private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._presenter.PublishShosaiCloseRequestEvent();
        }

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
