/*
 * Presents page 2 of the real-estate income form by relaying aggregator events to the page view.
 * The constructor subscribes the zoom, info and detail-close handlers and caches the detail-open
 * and close-request events. Every handler forwards to Page, so Page must be assigned before any of
 * these events arrive. BindData is read once from the view presenter at construction, and nothing
 * here updates it later.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2
{
    /// <summary>
    /// [帳票]不動産所得用画面2Pクラスです。
    /// </summary>
    public class W_FudosanPage2Presenter : PagePresenter, IW_FudosanPage2Presenter
    {

        /// <summary>
        /// Hides the base Page with the page-2 interface; it is not set in this class, yet every
        /// handler below dereferences it.
        /// </summary>
        public new IW_FudosanPage2 Page { get; set; }
        public 収支内訳書_不動産所得用 BindData { get; set; }

        /// <summary>
        /// These are cached at construction so the publish methods don't have to look the events up
        /// on each call.
        /// </summary>
        ShosaiOpenEvent _shosaiOpenEvent;
        ShosaiCloseRequestEvent _shosaiCloseRequestEvent;

        /// <summary>
        /// 初期化済みのUnityコンテナとEventAggregatorを指定して
        /// W_FudosanPage2Presenterクラスのインスタンスを
        /// 初期化します。
        /// </summary>
        public W_FudosanPage2Presenter(IUnityContainer container, IEventAggregator eventAggregator, IW_FudosanViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // イベントハンドラの登録
            _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShowInfoEvent>().Subscribe(ShowInfoEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);
            _shosaiOpenEvent = eventAggregator.GetEvent<ShosaiOpenEvent>();
            _shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();

            //モデルをバインド
            BindData = viewPresenter.BindData;
        }

        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Print zooms are ignored, so only on-screen zoom changes rescale the page.
            if (!palam.IsPrint) { Page.Zoom(palam.Value); }
        }

        /// <summary>
        /// メッセージのフィルタと表示を行うためのイベントハンドラです。
        /// </summary>
        /// <param name="state">ShowInfoEventのstateの値をそのまま通してくる。</param>
        private void ShowInfoEventHandler(ShowInfoState state)
        {
            // The state argument is not used: on every ShowInfo event the messages are taken from
            // the dictionary registered in the container, filtered to those for the W_Fudosan
            // front view, and handed to the page.
            var shosaiOshirase = お知らせ項目.FiletrMessage(this._container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>()
                , お知らせ項目.GetFrontView("W_Fudosan"));
            Page.MakeShosaiOshirase(shosaiOshirase);
        }

        /// <summary>
        /// 詳細表示枠を開くイベントを配信します。
        /// </summary>
        /// <param name="element">ポップアップ枠を表示する基準位置になるコントロールです。</param>
        public void PublishShosaiOpenEvent(IInputElement element)
        {
            // Publishes the anchor element to ShosaiOpenEvent subscribers, such as
            // W_FudosanViewPresenter, which opens the view-level mask; the page-level mask is
            // opened here directly.
            _shosaiOpenEvent.Publish(element);
            Page.OpenShosaiMask();
        }

        /// <summary>
        /// 詳細表示枠を閉じるイベントを配信要求を発行するイベントです。
        /// </summary>
        public void PublishShosaiCloseRequestEvent()
        {
            // The event carries no payload. The view presenter's mask mouse-down publishes this
            // same request.
            _shosaiCloseRequestEvent.Publish(null);
        }

        /// <summary>
        /// 詳細表示枠を閉じるためのイベントハンドラです。
        /// </summary>
        /// <param name="viewName">ビュー名称です。</param>
        private void ShosaiCloseEventHandler(String viewName)
        {
            // ShosaiCloseEvent is shared across views, so this handler ignores closes for other
            // view names, whereas the view presenter's handler closes its mask for any name.
            if (viewName != "W_Fudosan") { return; }
            Page.ToggleMessage();
        }

    }
}
