/*
 * Presents the general-use 収支内訳書 screen. It exposes the 収支内訳書_一般用 part of the parent 所得税申告書 as
 * bind data and hands that data's change-notifying records to the ViewPresenter base. It also
 * reacts to event-aggregator messages: side-view messages switch to or pick a page tab and
 * highlight a field on that page, while detail open and close messages show and hide a mask on the
 * view. Every handler does nothing while _view is not an IW_IppanView.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2;
using System.Windows;
using Obtato.CommonApp.Print;
using Obtato.Kaikei.Shotoku.Interface;
using System.ComponentModel;
using System.Windows.Controls;
using Obtato.CommonApp.Print.Xps;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View
{
	public interface IW_IppanViewPresenter 
	{
        void ShosaiOpenEventHandler(IInputElement notUse);
		Data.収支内訳書_一般用 BindData { get; }
		void Initialize(IW_IppanView view);
	}

	public class W_IppanViewPresenter : ViewPresenter<Data.収支内訳書_一般用, 収支内訳書_一般用_Model, IW_IppanView>, IW_IppanViewPresenter
	{
		#region コンストラクタ

		/// <summary>
		/// Looked up once in the constructor, so the mask click action can publish without fetching
		/// the event again.
		/// </summary>
		private ShosaiCloseRequestEvent shosaiCloseRequestEvent;
		
		public W_IppanViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container, eventAggregator) {
			// The same handler is subscribed three times, each filtered on Parameter[0], so it
			// only receives messages aimed at page 1, page 2 or the currently shown page
			// (W_IppanPageX). The true argument keeps a strong reference to this presenter.
			_eventAggregator.GetEvent<SideViewEvent>()
				.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "W_IppanPage1");
			_eventAggregator.GetEvent<SideViewEvent>()
				.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "W_IppanPage2");
			_eventAggregator.GetEvent<SideViewEvent>()
				.Subscribe(SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "W_IppanPageX");

			eventAggregator.GetEvent<ShosaiCloseEvent>()
				.Subscribe(ShosaiCloseEventHandler, ThreadOption.UIThread, true);
			eventAggregator.GetEvent<ShosaiOpenEvent>()
				.Subscribe(ShosaiOpenEventHandler, ThreadOption.UIThread, true);

			shosaiCloseRequestEvent = eventAggregator.GetEvent<ShosaiCloseRequestEvent>();
		}

        private void ShosaiCloseEventHandler(string notUse)
        {
            if (_view is IW_IppanView)
            {
                (_view as IW_IppanView).CloseShosaiMask();
            }
        }

        public void ShosaiOpenEventHandler(IInputElement notUse)
        {
            if (_view is IW_IppanView)
            {
                // Clicking the mask does not close it here. It publishes a close request, and the
                // mask is hidden only in ShosaiCloseEventHandler when ShosaiCloseEvent arrives.
                Action onClick = () => {
                    shosaiCloseRequestEvent.Publish(null);
                };
                (_view as IW_IppanView).OpenShosaiMask(onClick);
            }
        }

		#endregion

		#region IW_IppanViewPresenter メンバ

		/// <summary>
		/// 親データオブジェクトから、このプレゼンターが参照するバインドデータを取得するのに使います。
		/// </summary>
		/// <param name="data">親データオブジェクト</param>
		protected override void SetBindData(ref Data.所得税申告書 data) {
			BindData = data.収支内訳書_一般用;
		}

		/// <summary>
		/// 親データオブジェクトへ、このプレゼンターが参照するバインドデータを設定するのに使います。
		/// このメソッドが呼ばれた時点で、受け取った親データオブジェクトに、自身が持つバインドデータを設定する必要があります。
		/// </summary>
		/// <param name="data">親データオブジェクト</param>
		protected override void GetBindData(ref Data.所得税申告書 data) {
			data.収支内訳書_一般用 = BindData;
		}

		/// <summary>
		/// 変更可能なコントロールのInotifyPropertyChangedインターフェースを順に指定したアクションに適用します。
		/// </summary>
		protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action) {
			// Only the first record of Page1 and Page2 is visited. Each record comes before its
			// row collections, and page 1 comes before page 2.
			action(BindData.Page1[0]);
			foreach (var item in BindData.Page1[0].給料賃金) {
				action(item);
			}
			foreach (var item in BindData.Page1[0].税理士等の報酬) {
				action(item);
			}
			foreach (var item in BindData.Page1[0].事業専従者) {
				action(item);
			}

			action(BindData.Page2[0]);
			foreach (var item in BindData.Page2[0].売上金額) {
				action(item);
			}
			foreach (var item in BindData.Page2[0].仕入金額) {
				action(item);
			}
			foreach (var item in BindData.Page2[0].地代家賃) {
				action(item);
			}
			foreach (var item in BindData.Page2[0].利子割引料) {
				action(item);
			}
			foreach (var item in BindData.Page2[0].特殊事情) {
				action(item);
			}
		}

		/// <summary>
		/// These explicit interface members only forward to the base class, so callers holding the
		/// interface see the base's bind data and initialization.
		/// </summary>
		Data.収支内訳書_一般用 IW_IppanViewPresenter.BindData {
			get { return base.BindData; }
		}

		void IW_IppanViewPresenter.Initialize(IW_IppanView view) {
			base.Initialize(view);
		}
		#endregion

		#region サイドビュー連携イベントハンドラ
		/// <summary>
		/// サイドビュー連携のイベントハンドラ。
		/// </summary>
		/// <remarks>
		/// Parameterの引数
		/// 0.ターゲットビュー名称
		/// 1.コマンド名
		/// 2.フィールド名
		/// </remarks>
		private void SideViewEventHandler(SideViewEventArgs e) {
			var view = _view as IW_IppanView;
			if (view == null) return;

			PageView page = null;
			// Only the ToggleNavigation command in Parameter[1] is handled, and any other command
			// is ignored. Parameter[2] names the field to highlight.
			if (e.Parameter[1] == "ToggleNavigation") {
				switch (e.Parameter[0]) {
				case "W_IppanPage1":
					view.SelectTabItem("1ページ");
					page = _container.Resolve<IW_IppanPage1>() as PageView;
					break;
				case "W_IppanPage2":
					view.SelectTabItem("2ページ");
					page = _container.Resolve<IW_IppanPage2>() as PageView;
					break; 
				case "W_IppanPageX":
					// For W_IppanPageX, no tab is switched and the target follows the selected
					// tab. A header of 1ページ picks page 1, and any other header picks page 2.
					if ((view.SelectedTabItem as LazyView).Header as string == "1ページ") {
						page = _container.Resolve<IW_IppanPage1>() as PageView;
					} else {
						page = _container.Resolve<IW_IppanPage2>() as PageView;
					} 
					break;
				} 
				if (page != null) {
					// The highlight is queued on the page's dispatcher at Render priority rather
					// than run inline, so it runs only after this handler has returned.
					page.Dispatcher.BeginInvoke(new Action(() => page.LightBoxLayer.Lightup(e.Parameter[2])), System.Windows.Threading.DispatcherPriority.Render);
				}
			}
		}
		#endregion
	}
}
