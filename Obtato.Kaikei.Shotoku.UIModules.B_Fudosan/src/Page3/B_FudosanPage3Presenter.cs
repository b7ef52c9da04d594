/*
 * Connects page 3 of the real-estate income form to application-wide events and to the page view.
 * The constructor subscribes to zoom, notice and callout-close events, and keeps the callout open
 * and close-request events for later publishing. It also converts the view presenter's bound data
 * into the V3_0 form. Incoming events reach the page through Page. Outgoing callout events go out
 * through the two Publish methods.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Data;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3
{
    public class B_FudosanPage3Presenter : PagePresenter, IB_FudosanPage3Presenter
    {
        public IB_FudosanPage3 Page { get; set; }
        public 青色申告決算書_不動産所得用_V3_0 BindData { get; set; }

        public B_FudosanPage3Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_FudosanViewPresenter viewPresenter) : base(container, eventAggregator)
        {
            // Page must already be set when a zoom event arrives, because the handler calls it
            // directly. Zoom events raised while printing are ignored here.
            eventAggregator.GetEvent<ZoomEvent>().Subscribe((palam) =>
            {
                if (!palam.IsPrint)
                {
                    Page.Zoom(palam.Value);
                }
            }, ThreadOption.UIThread, true);

            eventAggregator.GetEvent<ShowInfoEvent>().Subscribe(ShowInfoEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);
            _shosaiOpenEvent = eventAggregator.GetEvent<ShosaiOpenEvent>();
            _shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
            // The cast requires viewPresenter.BindData to be a 青色申告決算書_不動産所得用. Any other type
            // makes the constructor throw InvalidCastException.
            BindData = ((青色申告決算書_不動産所得用)viewPresenter.BindData).AsV30();
        }

        /// <summary>
        ///　表示対象の お知らせ を吹き出しに表示する。
        /// </summary>
        /// <param name="state">とくに使いません</param>
        private void ShowInfoEventHandler(ShowInfoState state)
        {
            // Notices from the container's dictionary are narrowed to the "B_Fudosan" front view,
            // the same name ShosaiCloseEventHandler accepts.
            var oshirase = お知らせ項目.FiletrMessage(_container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>(), お知らせ項目.GetFrontView("B_Fudosan"));
            Page.MakeShosaiOshirase(oshirase);
            return;
        }

        #region ショートカットキー

        /// <summary>
        /// 吹き出しを開いたことを通知したのち、吹き出しのマスクを開かせます。
        /// </summary>
        public void PublishShosaiOpenEvent(IInputElement element)
        {
            // Subscribers hear about the opening, with the element that had focus, before the page
            // opens its mask.
            _shosaiOpenEvent.Publish(element);
            Page.OpenShosaiMask();
        }

        /// <summary>
        /// 吹き出しを閉じるリクエストを行います。
        /// </summary>
        public void PublishShosaiCloseRequestEvent()
        {
            // The payload is null, so only the request itself carries meaning.
            _shosaiCloseRequestEvent.Publish(null);
        }

        private void ShosaiCloseEventHandler(string viewName)
        {
            // Close events raised for other views leave this page untouched.
            if (viewName != "B_Fudosan")
            {
                return;
            }

            Page.ToggleMessage();
        }
        #endregion

        private ShosaiOpenEvent _shosaiOpenEvent;
        private ShosaiCloseRequestEvent _shosaiCloseRequestEvent;
    }
}
