/*
 * Presenter for page 2. It holds the shared 収支内訳書_一般用 object taken from the view presenter and
 * subscribes to zoom, notification and detail-close events on the UI thread. Those events are
 * forwarded to the page through the Page property, which the page sets in its constructor. Detail
 * mode goes out as ShosaiOpenEvent and ShosaiCloseRequestEvent; the reply comes back as
 * ShosaiCloseEvent, which carries a view name.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Control.Converter;
using Obtato.Kaikei.Shotoku.Library.Control.Formula;
using Obtato.Kaikei.Shotoku.Library.Control.Misc;
using Obtato.Kaikei.Shotoku.Library.ControlUtility;
using Obtato.Kaikei.Shotoku.Library.File.Validation;
using Obtato.Kaikei.Shotoku.Library.Global;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.Utility.Common;
using CASCommon.Control.Helper;
using CASCommon.Control.Misc;
using Obtato.Kaikei.Shotoku.Data.ShushiUchiwakeSyoRIppan.Validation;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.Control;
using Obtato.Kaikei.Shotoku.Library.RetainingAssets;
using Obtato.Kaikei.Shotoku.Library.Toolkit.Special;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.ToolKit.Special;
using Obtato.Kaikei.Shotoku.Library.ToolKit.Validation;
using Obtato.Kaikei.Shotoku.Library.Toolkit.ZeroOut;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit.DataAssistant.KameiOkite;
using Obtato.Kaikei.Shotoku.Library.Toolkit.Notification;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Behaviors;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Regions;
using Obtato.Kaikei.Shotoku.Library.ToolKit.DataAssistant;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Page;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Parts;
using Obtato.Kaikei.Shotoku.Data.ShushiUchiwakeSyo;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// W_IppanPage2のPresenter
    /// </summary>
    public class W_IppanPage2Presenter : PagePresenter, IW_IppanPage2Presenter
    {
        /// <summary>
        /// 詳細画面表示要求イベント
        /// </summary>
        private ShosaiOpenEvent _shosaiOpenEvent;

        /// <summary>
        /// 詳細画面閉じる要求イベント
        /// </summary>
        private ShosaiCloseRequestEvent _shosaiCloseRequestEvent;

        /// <summary>
        /// ページを表すインターフェイスを取得または設定します。
        /// </summary>
        /// <value></value>
        public IW_IppanPage2 Page { get; set; }

        /// <summary>
        /// バインド先データ
        /// </summary>
        public 収支内訳書_一般用 BindData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="viewPresenter"></param>
        public W_IppanPage2Presenter(IUnityContainer container, IEventAggregator eventAggregator,IW_IppanViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Each subscription uses ThreadOption.UIThread because the handlers touch WPF
            // controls. Passing true keeps a strong reference to this presenter for as long as the
            // event exists.
            this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(this.ZoomEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShowInfoEvent>().Subscribe(this.ShowInfoEventHandler, ThreadOption.UIThread, true);
            eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(this.ShosaiCloseEventHandler, ThreadOption.UIThread, true);
            // The open and close-request events are fetched once and kept here, so the publish
            // methods can reuse them.
            this._shosaiOpenEvent = eventAggregator.GetEvent<ShosaiOpenEvent>();
            this._shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
            // The page and its layers bind to this same object, so it must be set before the page
            // reads BindData in its constructor.
            this.BindData = viewPresenter.BindData;
        }

        /// <summary>
        /// ズームイベント
        /// </summary>
        /// <param name="palam"></param>
        private void ZoomEventHandler(ZoomEventPalam palam)
        {
            // Zoom requests that are meant for printing are ignored; only screen zoom changes the
            // page.
            if (!palam.IsPrint)
            {
                this.Page.Zoom(palam.Value);
            }
        }

        /// <summary>
        /// お知らせ表示イベントハンドラ
        /// </summary>
        private void ShowInfoEventHandler(ShowInfoState state)
        {
            //  お知らせ表示を作成依頼
            var Messages = お知らせ項目.FiletrMessage(this._container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>(), お知らせ項目.GetFrontView("W_Ippan"));
            // The state argument is not read. The message dictionary from the container is
            // filtered by the "W_Ippan" front view, and the result is handed to the page.
            this.Page.MakeShosaiOshirase(Messages);
        }

        /// <summary>
        /// 詳細画面を開くイベントを発行します。
        /// </summary>
        /// <param name="element">対象要素</param>
        public void PublishShosaiOpenEvent(IInputElement element)
        {
            // The event is published before the page's mask is opened.
            this._shosaiOpenEvent.Publish(element);

            this.Page.OpenShosaiMask();
        }

        /// <summary>
        /// 詳細モードを閉じるためのイベント
        /// </summary>
        public void PublishShosaiCloseRequestEvent()
        {
            // The request carries null; the actual close comes back through
            // ShosaiCloseEventHandler.
            this._shosaiCloseRequestEvent.Publish(null);
        }

        /// <summary>
        /// 詳細モードを閉じるハンドラ
        /// </summary>
        /// <param name="viewName"></param>
        private void ShosaiCloseEventHandler(string viewName)
        {
            // Close events addressed to other views are ignored.
            if (viewName != "W_Ippan")   //自分宛
                return;

            // The mask is open at this point, so ToggleMessage collapses sosGrid and makes the
            // lightbox closable again.
            this.Page.ToggleMessage();
        }
    }
}
