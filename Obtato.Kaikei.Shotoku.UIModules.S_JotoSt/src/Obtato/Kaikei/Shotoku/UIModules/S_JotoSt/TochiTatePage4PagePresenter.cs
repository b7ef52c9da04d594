/*
 * Drives the Fukushima page-4 breakdown form for land transfer income by relaying application
 * events to its view. The constructor subscribes to zoom, side-view and update-request events on
 * the UI thread, and takes the parent presenter's BindData. Each handler calls into Page, so Page
 * must be assigned before any of these events is published. When an update request arrives,
 * BindData is re-read from the parent presenter and the page is told to rebind.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt
{
	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書の画面Interface(Presenterから参照する)
	/// </summary>
	public interface ITochiTatePage4View : IViewBase
	{

		/// <summary>領域選択用のNaviレイヤー</summary>
		NaviLayer NaviLayer { get; }
	}

	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書　入力Presenter Interface
	/// </summary>
	public interface ITochiTatePage4PagePresenter : IPagePresenterBase
	{
		#region プロパティ
		/// <summary> View </summary>
		ITochiTatePage4View Page { get; set; }
		#endregion
	}

	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書　入力Presenter
	/// </summary>
	public class TochiTatePage4PagePresenter : PagePresenter, ITochiTatePage4PagePresenter
	{

		#region プロパティ
		/// <summary> View </summary>
		public ITochiTatePage4View Page { get; set; }
        /// <summary> データ </summary>
        public 申告所BTochiTate BindData { get; set; }
		#endregion

		#region メンバ変数
		/// <summary>
		/// 通知
		/// </summary>
		private IShinkokuJotoShotokuViewPresenter _viewPresenter;
		#endregion

		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="container"> コンテナ</param>
		/// <param name="eventAggregator"> イベント</param>
		public TochiTatePage4PagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IShinkokuJotoShotokuViewPresenter viewPresenter)
			: base(container, eventAggregator)
		{
			// Passing true as the third argument makes the aggregator keep a strong reference to
			// this handler, so the subscription does not lapse through garbage collection.
			_eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
			// The filter lets through only events whose Parameter[0] names this view; the handler
			// then reads Parameter[1] as the action, [2] as an element name and [3] as the state
			// text.
			_eventAggregator.GetEvent<SideViewEvent>().Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, (p) => { return p.Parameter[0] == "TochiTatePage4View"; });
			// The page starts on whatever BindData the parent presenter holds at construction
			// time.
			BindData = viewPresenter.BindData;

			_eventAggregator.GetEvent<RequestUpdatePresenterEvent>().Subscribe(RequestUpdatePresenterEventHandler, ThreadOption.UIThread, true);

			// This reference is kept so that RequestUpdatePresenterEventHandler can fetch the
			// parent's BindData again later.
			_viewPresenter = viewPresenter;
		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// ズームイベントハンドラ
		/// </summary>
		/// <param name="palam"> パラメータ</param>
		private void ZoomEventHandler(ZoomEventPalam palam)
		{
			// Zoom requests made for printing are ignored, so only the on-screen page is rescaled.
			if(!palam.IsPrint)
				Page.Zoom(palam.Value);
		}

		/// <summary>
		/// Naviイベントハンドラ
		/// </summary>
		/// <param name="e"> パラメータ</param>
		private void SideViewEventHandler(SideViewEventArgs e)
		{
			// Only the exact string "True" turns the navigation on; any other text, including
			// "true", hides it.
			if(e.Parameter[1] == "ToggleNavigation")
			{
				// 任意のNaviをオン/オフする
				Page.NaviLayer.ToggleNavigation(e.Parameter[2], (e.Parameter[3] == "True") ? true : false);
			}
		}

		/// <summary>
		/// 通知イベントハンドラ
		/// </summary>
		private void RequestUpdatePresenterEventHandler(RequestUpdatePresenterEventPayload payload)
		{
			//部分更新対象チェック
			if (payload.view != ("ShinkokuJotoShotoku")) { return; }

			//bindされているデータを再取得
			BindData = _viewPresenter.BindData;
			// BindData is reassigned first so that the page rebinds to the freshly fetched object.
			Page.SetBindData(false);
		}
		#endregion
	}
}
