using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3
{
    /// <summary>
    /// 青色申告決算書農業所得用フォーム３部のプレゼンターインターフェイス
    /// </summary>
    public interface IB_NogyoPage3Presenter
    {
        IB_NogyoPage3 Page { get; set; }

        void PublishShosaiOpenEvent(IInputElement element);

        void PublishShosaiCloseRequestEvent();
    }

    /// <summary>
    /// Presenter of page three: it passes zoom, the notices of this statement and the closing of
    /// their balloon from the event aggregator to the page, and binds the page to the statement.
    /// </summary>
    public class B_NogyoPage3Presenter : PagePresenter, IB_NogyoPage3Presenter
    {
        private readonly ShosaiOpenEvent _shosaiOpenEvent;
        private readonly ShosaiCloseRequestEvent _shosaiCloseRequestEvent;

        public IB_NogyoPage3 Page { get; set; }

        public 青色申告決算書_農業所得用 BindData { get; set; }

        public B_NogyoPage3Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_NogyoViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Print zooms leave the screen scale as it is.
            eventAggregator.GetEvent<ZoomEvent>().Subscribe(palam =>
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
            BindData = viewPresenter.BindData;
        }

        /// <summary>
        /// この帳票のお知らせを吹き出しに表示します。
        /// </summary>
        private void ShowInfoEventHandler(ShowInfoState state)
        {
            var oshirase = お知らせ項目.FiletrMessage(_container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>(), お知らせ項目.GetFrontView("B_Nogyo"));
            Page.MakeShosaiOshirase(oshirase);
        }

        /// <summary>
        /// 吹き出しを開いたことを通知したのち、吹き出しのマスクを開かせます。
        /// </summary>
        public void PublishShosaiOpenEvent(IInputElement element)
        {
            _shosaiOpenEvent.Publish(element);
            Page.OpenShosaiMask();
        }

        /// <summary>
        /// 吹き出しを閉じるリクエストを行います。
        /// </summary>
        public void PublishShosaiCloseRequestEvent()
        {
            _shosaiCloseRequestEvent.Publish(null);
        }

        private void ShosaiCloseEventHandler(string viewName)
        {
            // The close event is shared by every view; only this statement's closes its balloon.
            if (viewName == "B_Nogyo")
            {
                Page.ToggleMessage();
            }
        }
    }
}
