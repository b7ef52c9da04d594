/*
 * Presents the real-estate income statement editor. It loads the V4.0 form from the tax return
 * into BindData, writes it back, and hands each change-notifying part of the form to the base
 * class. The constructor subscribes, on the UI thread, to side-bar events filtered by page key and
 * to detail-board open and close events. Side-bar navigation requests switch the view's tab and
 * light up a named spotlight on the matching page. Opening the detail board shows the view's mask,
 * and dismissing that mask publishes a close request.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View
{
	/// <summary>
	/// B_Fudosanのプレゼンターを表します。
	/// </summary>
	public class B_FudosanViewPresenter :
		ViewPresenter<青色申告決算書_不動産所得用_V4_0, 青色申告決算書_不動産_Model, IB_FudosanView>,
		IB_FudosanViewPresenter
	{
		/// <summary>
		/// 詳細を閉じるリクエストイベントが登録されているコンテナー。
		/// </summary>
		private ShosaiCloseRequestEvent shosaiCloseRequestEvent;

		/// <summary>
		/// B_FudosanViewPresenterクラスの新しいインスタンスを初期化します。
		/// </summary>
		public B_FudosanViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container, eventAggregator)
		{
			#region サイドバー用のイベント終了

			// Five subscriptions share one handler, and each filter passes only events whose first
			// parameter is its page key, so events for other keys never reach the handler. The
			// true argument keeps the subscriber strongly referenced.
			SideViewEvent se = _eventAggregator.GetEvent<SideViewEvent>();
			se.Subscribe(p => SideViewEventHandler(p), ThreadOption.UIThread, true, p => p.Parameter[0] == "B_FudosanPage1");
			se.Subscribe(p => SideViewEventHandler(p), ThreadOption.UIThread, true, p => p.Parameter[0] == "B_FudosanPage2");
			se.Subscribe(p => SideViewEventHandler(p), ThreadOption.UIThread, true, p => p.Parameter[0] == "B_FudosanPage3");
			se.Subscribe(p => SideViewEventHandler(p), ThreadOption.UIThread, true, p => p.Parameter[0] == "B_FudosanPage4");
			se.Subscribe(p => SideViewEventHandler(p), ThreadOption.UIThread, true, p => p.Parameter[0] == "B_FudosanPageX");
			#endregion

			#region 詳細ボードの展開・非表示イベント終了
			// The open and close events only show or hide the view's mask. The request event is
			// kept so that the mask's dispose callback can publish it later.
			eventAggregator.GetEvent<ShosaiCloseEvent>().Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);
			eventAggregator.GetEvent<ShosaiOpenEvent>().Subscribe(ShosaiOpenEventHandler, ThreadOption.UIThread, true);
			shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
			#endregion
		}

		private void ShosaiCloseEventHandler(string notUse)
		{
			// The argument is ignored, and the mask is hidden only when a view of the expected
			// type is attached.
			if (_view is IB_FudosanView)
			{
				(_view as IB_FudosanView).CloseShosaiMask();
			}
		}

		/// <summary>
		/// 詳細を開きます。
		/// </summary>
		public void ShosaiOpenEventHandler(IInputElement notUse)
		{
			if (_view is IB_FudosanView)
			{
				// This is passed to the mask as its dispose callback. Dismissing the mask
				// publishes the close request with a null payload.
				Action dispose = () =>
				{
					shosaiCloseRequestEvent.Publish(null);
				};
				(_view as IB_FudosanView).OpenShosaiMask(dispose);
			}
		}

		/// <summary>
		/// The return's real-estate statement is converted to the V4.0 shape before binding, and
		/// GetBindData stores the bound object back into the same property.
		/// </summary>
		protected override void SetBindData(ref 所得税申告書 data)
		{
			BindData = data.青色申告決算書_不動産所得用.AsV40();
		}

		protected override void GetBindData(ref 所得税申告書 data)
		{
			data.青色申告決算書_不動産所得用 = BindData;
		}

		/// <summary>
		/// Visits each object whose edits are tracked: whole pages plus each row of their lists.
		/// Rows come only from the first element of Page2 and Page3. The V3.0 extra-difference
		/// section is reached through an AsV30 view of the same data.
		/// </summary>
		protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
		{
			action(BindData.Page1);
			action(BindData.Page2);
			foreach (var x in BindData.Page2[0].不動産所得収入内訳)
			{
				action(x);
			}
			action(BindData.Page2[0].専従者給与);
			foreach (var x in BindData.Page2[0].給料賃金内訳)
			{
				action(x);
			}
			action(BindData.Page3[0]);
			foreach (var x in BindData.Page3[0].地代家賃)
			{
				action(x);
			}
			foreach (var x in BindData.Page3[0].借入金利子)
			{
				action(x);
			}
			foreach (var x in BindData.Page3[0].税理士等の報酬)
			{
				action(x);
			}
			action(BindData.AsV30().Page3追加差額_V3_0);
			action(BindData.Page4);
			foreach (var x in BindData.Page4.特殊事情)
			{
				action(x);
			}
		}

		/// <summary>
		/// サイドバーのイベント受信。
		/// </summary>
		private void SideViewEventHandler(SideViewEventArgs e)
		{
			#region ヘルプページを開くリクエストの場合

			// Events are ignored when no view of the expected type is attached.
			IB_FudosanView view = this._view as IB_FudosanView;
			if (view == null)
			{
				return;
			}
			PageView page = null;
			// Only ToggleNavigation requests act. Parameter[0] names the page and Parameter[2]
			// names the spotlight. For example, B_FudosanPage3 selects the 3ページ tab and resolves
			// page 3. B_FudosanPageX keeps the current tab and picks the page by that tab's
			// header.
			if (e.Parameter[1] == "ToggleNavigation")
			{
				switch (e.Parameter[0])
				{
					case "B_FudosanPage1":
						view.SelectTabItem("1ページ");
						page = _container.Resolve<IB_FudosanPage1>() as PageView;
						break;
					case "B_FudosanPage2":
						view.SelectTabItem("2ページ");
						page = _container.Resolve<IB_FudosanPage2>() as PageView;
						break;
					case "B_FudosanPage3":
						view.SelectTabItem("3ページ");
						page = _container.Resolve<IB_FudosanPage3>() as PageView;
						break;
					case "B_FudosanPage4":
						view.SelectTabItem("4ページ");
						page = _container.Resolve<IB_FudosanPage4>() as PageView;
						break;
					case "B_FudosanPageX":
						switch ((view.SelectedTabItem as LazyView).Header as string)
						{
							case "1ページ":
								page = _container.Resolve<IB_FudosanPage1>() as PageView;
								break;
							case "2ページ":
								page = _container.Resolve<IB_FudosanPage2>() as PageView;
								break;
							case "3ページ":
								page = _container.Resolve<IB_FudosanPage3>() as PageView;
								break;
							case "4ページ":
								page = _container.Resolve<IB_FudosanPage4>() as PageView;
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
				if (null != page)
				{
					// Lighting is queued on the page's dispatcher at Render priority instead of
					// running inline, so it runs after this handler returns. An unknown key leaves
					// page null, and nothing is lit.
					page.Dispatcher.BeginInvoke(new Action(() =>
						{
							page.LightBoxLayer.Lightup(e.Parameter[2]);
						}), System.Windows.Threading.DispatcherPriority.Render);
				}
			}
			#endregion
		}

		#region IB_FudosanViewPresenter メンバ

		/// <summary>
		/// These explicit interface members expose the base BindData and Initialize. The page 4
		/// presenter reads BindData through IB_FudosanViewPresenter.
		/// </summary>
		青色申告決算書_不動産所得用_V4_0 IB_FudosanViewPresenter.BindData
		{
			get { return base.BindData; }
		}

		void IB_FudosanViewPresenter.Initialize(IB_FudosanView view)
		{
			base.Initialize(view);
		}
		#endregion
	}
}
