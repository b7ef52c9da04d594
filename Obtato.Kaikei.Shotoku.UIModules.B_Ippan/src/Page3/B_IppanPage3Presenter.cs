/*
 * Presenter for the B_Ippan Page3 view: it relays zoom, notice-state and detail-close events from
 * the event aggregator to the page view, and publishes detail-open and close-request events on the
 * view's behalf. All three subscriptions run on the UI thread, since each handler touches the
 * view, and pass true so the aggregator holds strong references to the handlers. Page must be set
 * before any of these events arrive, because every handler calls it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility;
using Obtato.Kaikei.Shotoku.Library.UI.Forms.Parts;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.KihonSetteiShomeiMeisaiSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3
{
	/// <summary>
	/// B_IppanPage3のための表示制御クラスです。
	/// </summary>
	public class B_IppanPage3Presenter : PagePresenter, IB_IppanPage3Presenter
	{
		#region プロパティ

		/// <summary>
		/// ビューを保持します。
		/// </summary>
		public IB_IppanPage3 Page { get; set; }

		/// <summary>
		/// 決算書データ
		/// </summary>
		public 青色申告決算書_一般用_V3_0 BindData { get; set; }

		#endregion

		#region フィールド

		/// <summary>
		/// 詳細表示を開くイベント
		/// </summary>
		private ShosaiOpenEvent _shosaiOpenEvent;

		/// <summary>
		/// 詳細表示を閉じるイベント
		/// </summary>
		private ShosaiCloseRequestEvent _shosaiCloseRequestEvent;

		#endregion

		#region インスタンスメソッド

		/// <summary>
		/// イベントをバインドしたPresenterを取得するコンストラクタです。
		/// </summary>
		/// <param name="container">DIコンテナ</param>
		/// <param name="eventAggregator">イベント集約クラス</param>
		/// <param name="viewPresenter">親ビューPresenter</param>
		public B_IppanPage3Presenter(IUnityContainer container, IEventAggregator eventAggregator, IB_IppanViewPresenter viewPresenter)
			: base(container, eventAggregator)
		{
			// ズームイベントのサブスクライブ
			eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

			// お知らせ表示状態通知イベントのサブスクライブ
			eventAggregator.GetEvent<ShowInfoEvent>().Subscribe(ShowInfoEventHandler, ThreadOption.UIThread, true);

			// 詳細閉じるのイベントをサブスクライブ
			eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);

			// イベント取得
			_shosaiOpenEvent = eventAggregator.GetEvent<ShosaiOpenEvent>();
			// Only the events this presenter publishes are fetched and kept; the view raises them
			// through PublishShosaiOpenEvent and PublishShosaiCloseRequestEvent.
			_shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();

			// Read once here from the parent presenter's data through AsV30; if the parent later
			// assigns a new BindData, this property does not follow.
			BindData = viewPresenter.BindData.AsV30();
		}

		/// <summary>
		/// 印刷ビューに対してズーム指示を行います。
		/// </summary>
		/// <param name="palam">ズーム倍率値</param>
		private void ZoomEventHandler(ZoomEventPalam palam)
		{
			// Zoom events meant for printing are ignored; only on-screen zoom reaches the page.
			if (!palam.IsPrint)
			{
				Page.Zoom(palam.Value);
			}
		}

		/// <summary>
		/// お知らせ表示状態の通知により、詳細お知らせを作成します。
		/// </summary>
		/// <param name="state">お知らせ表示状態</param>
		private void ShowInfoEventHandler(ShowInfoState state)
		{
			// On every notice the full message dictionary is resolved from the container again and
			// narrowed to the messages GetFrontView returns for "B_Ippan".
			var targetMessages = お知らせ項目.FiletrMessage(_container.Resolve<Dictionary<お知らせメッセージID, お知らせ項目>>(), お知らせ項目.GetFrontView("B_Ippan"));
			Page.MakeShosaiOshirase(targetMessages);
		}

		/// <summary>
		/// 詳細表示を開くイベント発行
		/// </summary>
		public void PublishShosaiOpenEvent(IInputElement element)
		{
			// The event is published before the page shows its mask.
			_shosaiOpenEvent.Publish(element);
			Page.OpenShosaiMask();
		}

        /// <summary>
        /// 詳細表示を閉じるイベント発行
        /// </summary>
		public void PublishShosaiCloseRequestEvent()
        {
            // The close request carries no payload.
            _shosaiCloseRequestEvent.Publish(null);
        }

        /// <summary>
        /// お知らせ表示を閉じるイベントハンドラメソッドです。
        /// </summary>
        /// <param name="viewName">ビュー名</param>
        private void ShosaiCloseEventHandler(string viewName)
        {
            // ShosaiCloseEvent carries a view name, so close events for other views are ignored
            // and only this page toggles its message.
            if (viewName != "B_Ippan")
            {
                return;
            }

            Page.ToggleMessage();
        }
        #endregion
    }
}
