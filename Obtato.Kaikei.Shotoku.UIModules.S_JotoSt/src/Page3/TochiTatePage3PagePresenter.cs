/*
 * Keeps page 3 of the land and building transfer statement showing the shared data of the parent
 * transfer income view presenter, and passes zoom and navigation requests to the view. The
 * constructor takes the parent presenter's BindData and subscribes to three aggregator events. The
 * handlers run on the UI thread and call into Page, so the view must have set Page before any
 * event arrives. On a parent update event, BindData is read again from the parent presenter and
 * the view is told to rebind its layers.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
	public class TochiTatePage3PagePresenter : PagePresenter, ITochiTatePage3PagePresenter
	{
		#region ■ プロパティ ■ ─────────────────────────

		/// <summary>
		/// 土地建物等の譲渡所得の内訳書画面
		/// </summary>
		public ITochiTatePage3View Page
		{
			get;
			set;
		}

		/// <summary>
		/// バインドデータ
		/// </summary>
		public 申告所BTochiTate BindData
		{
			get;
			set;
		}

		#endregion

		#region ■ 変数 ■ ────────────────────────────────

		/// <summary>
		/// 申告所得ビューのプレゼンター
		/// </summary>
		private IShinkokuJotoShotokuViewPresenter _viewPresenter;

		#endregion

		#region ■ コンストラクタ ■ ──────────────────────
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="container">サービスロケータ</param>
		/// <param name="eventAggregator">イベント集約インスタンス</param>
		/// <param name="viewPresenter">申告所得ビューのプレゼンター</param>
		public TochiTatePage3PagePresenter(
			IUnityContainer container,
			IEventAggregator eventAggregator,
			IShinkokuJotoShotokuViewPresenter viewPresenter)
			: base(container, eventAggregator)
		{
			// Passing true keeps a strong reference to the handler, so the subscription does not
			// depend on this presenter being held elsewhere.
			eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);

			// The filter passes only events whose first parameter names this view; events for
			// other pages never reach the handler.
			eventAggregator.GetEvent<Library.Infrastructure.Events.SideViewEvent>().Subscribe(this.SideViewEventHandler, ThreadOption.UIThread,
				true, p => p.Parameter[0] == "TochiTatePage3View");

			// Page 3 shares the parent presenter's data object instead of loading its own copy.
			BindData = viewPresenter.BindData;

			// 申告所得親ビュー更新イベントのサブスクライブ
			eventAggregator.GetEvent<RequestUpdatePresenterEvent>().Subscribe(RequestUpdatePresenterEventHandler, ThreadOption.UIThread, true);

			// Kept so the update handler can read the parent's BindData again later.
			_viewPresenter = viewPresenter;
		}
		#endregion

		#region ■ その他のメソッド ■ ──────────────────

		/// <summary>
		/// 拡大縮小操作イベントハンドラ
		/// </summary>
		/// <param name="palam">拡大縮小率</param>
		private void ZoomEventHandler(ZoomEventPalam palam)
		{
			// Zoom requests flagged as print are ignored, so printing does not rescale the
			// on-screen page.
			if (!palam.IsPrint)
			{
				Page.Zoom(palam.Value);
			}
		}

		/// <summary>
		/// サイドビューイベントハンドラ
		/// </summary>
		/// <param name="e">サイドビューイベント引数</param>
		private void SideViewEventHandler(SideViewEventArgs e)
		{
			// Parameter[1] names the action; any action other than ToggleNavigation is ignored.
			switch (e.Parameter[1])
			{
				case "ToggleNavigation":
					// Parameter[2] is the navigation path's element name, and only the exact
					// string "True" shows it. For example, "true" or "1" hides it.
					Page.NaviLayer.ToggleNavigation(e.Parameter[2], e.Parameter[3] == "True");
					break;
			}
		}

		/// <summary>
		/// 親ビュー更新イベント締結処理
		/// </summary>
		/// <param name="payload"></param>
		private void RequestUpdatePresenterEventHandler(RequestUpdatePresenterEventPayload payload)
		{
			// Only updates from the parent transfer income view refresh this page.
			if (payload.view != "ShinkokuJotoShotoku")
			{
				return;
			}

			// BindData must be replaced before SetBindData runs, because the layers read it from
			// this presenter.
			BindData = _viewPresenter.BindData;

			Page.SetBindData();
		}
		#endregion
	}
}
