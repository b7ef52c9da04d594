/*
 * Presenter for the navigation panel: it stores and reads the panel's cursor setting and builds
 * the spotlight messages for four pages. Save and Load resolve the settings model from the Unity
 * container on each call and touch only the _青一ナビ part of the stored 操作ナビ. SideViewCommand
 * publishes a SideViewEvent tagged "B_IppanSide" with the command parameter. The constructor runs
 * the four page initializers. Each one resolves a named NaviSpotlist, adds message borders to
 * named spots and calls CommonLightBoxMessage. For pages 1 to 3, a list that is still empty gets
 * the initializer as its LazyInitializeMessage instead.
 */
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Commands;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Ippan
{
	public class B_IppanNaviPresenter : NaviPresenterBase<IB_IppanNavi>
	{
		IUnityContainer _container;

		public DelegateCommand<string> SideViewCommand { get; private set; }


		public B_IppanNaviPresenter(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container, eventAggregator)
		{
			this._container = container;

			// The can-execute delegate returns true, so the command is always enabled; its string
			// parameter becomes the event payload.
			this.SideViewCommand = new DelegateCommand<string>(_ => { this.EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("B_IppanSide", _)); }, _ => { return true; });

			// The initializers are independent; each works only on the spot list registered under
			// its own page name.
			InitilizeMessagesP1();
			InitilizeMessagesP2();
			InitilizeMessagesP3();
			InitilizeMessagesP4();
		}


		public void Save(Data.操作ナビ.ナビBase _青一ナビ)
		{
			var model = this._container.Resolve<Obtato.Kaikei.Shotoku.Models.申告設定_Model>();
			// When nothing has been saved yet, a new 操作ナビ is created so the first save still
			// works; the other parts of a loaded setting are written back as they were loaded.
			var setting = model.LoadNavi() ?? new Data.操作ナビ();
			setting._青一ナビ = _青一ナビ;
			model.SaveNavi(setting);
		}

		public Data.操作ナビ.ナビBase Load()
		{
			var model = this._container.Resolve<Obtato.Kaikei.Shotoku.Models.申告設定_Model>();
			var setting = model.LoadNavi();
			// Returns null both when no setting is stored and when the stored one has no _青一ナビ;
			// the view clears every cursor in either case.
			return setting == null ? null : setting._青一ナビ;
		}


		void SideViewAction(string p)
		{
			EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("B_IppanSide", p));
		}


		void InitilizeMessagesP1()
		{
			var naviSpotlist = this.Container.Resolve<NaviSpotlist>("B_IppanPage1");
			// Count > 0 means the page's spots exist; the indexer then fetches one by its name,
			// such as "NAVI_別表1", and its Decorations receive the message box.
			if (naviSpotlist != null && naviSpotlist.Count > 0)
			{
				var decorations = naviSpotlist["NAVI_別表1"].Decorations;
				var promptMessageBorder = new MessageBorder()
				{
					MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["青白共通_住所氏名等"] as string,
				};
				decorations.Add(promptMessageBorder);

				CommonLightBoxMessage(naviSpotlist);
				// Cleared once the decorations are added, so the list no longer holds this method
				// as a pending initializer.
				naviSpotlist.LazyInitializeMessage = null;
			}
			else
			{
				// An empty list keeps this method as its deferred initializer and is registered
				// again under the same name, so later resolves of "B_IppanPage1" return this
				// instance with the callback set.
				naviSpotlist.LazyInitializeMessage = InitilizeMessagesP1;
				this.Container.RegisterInstance<NaviSpotlist>("B_IppanPage1", naviSpotlist);
			}
		}

		/// <summary>
		/// 第二ページのスポットライト説明メッセージ
		/// </summary>
		void InitilizeMessagesP2()
		{
			var naviSpotlist = this.Container.Resolve<NaviSpotlist>("B_IppanPage2");
			if (naviSpotlist != null && naviSpotlist.Count > 0)
			{
				// Page 2 gets only the common lightbox messages, with no page-specific boxes.
				CommonLightBoxMessage(naviSpotlist);
				naviSpotlist.LazyInitializeMessage = null;
			}
			else
			{
				naviSpotlist.LazyInitializeMessage = InitilizeMessagesP2;
				this.Container.RegisterInstance<NaviSpotlist>("B_IppanPage2", naviSpotlist);
			}
		}

		/// <summary>
		/// 第三ページのスポットライト説明メッセージ
		/// </summary>
		void InitilizeMessagesP3()
		{
			var naviSpotlist = this.Container.Resolve<NaviSpotlist>("B_IppanPage3");
			if (naviSpotlist != null && naviSpotlist.Count > 0)
			{
				var decorations = naviSpotlist["NAVI_税理士弁護士等の報酬料金の内訳"].Decorations;
				var promptMessageBorder = new MessageBorder()
				{
					MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["共通_税理士弁護士等の報酬料金の内訳"] as string,
					Margin = new Thickness(200, 220, 0, 0),
				};
				decorations.Add(promptMessageBorder);

				decorations = naviSpotlist["NAVI_利子割引料の内訳"].Decorations;
				promptMessageBorder = new MessageBorder()
				{
					MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["一般_利子割引料の内訳"] as string,
				};
				decorations.Add(promptMessageBorder);

				decorations = naviSpotlist["NAVI_減価償却費"].Decorations;
				// The depreciation spot uses a KoteishisanMessageBorder whose command publishes
				// ShowKaikeiScreenEvent with the command parameter as payload.
				var koteishisanMessageBorder = new KoteishisanMessageBorder()
				{
					ShowKoteishisanCommand = new DelegateCommand<string>(_ => { this.EventAggregator.GetEvent<ShowKaikeiScreenEvent>().Publish(_); }),
					MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["白不_減価償却費"] as string,
					Margin = new Thickness(100, 500, 0, 0),
				};
				decorations.Add(koteishisanMessageBorder);

				decorations = naviSpotlist["NAVI_売上_収入_金額の明細"].Decorations;
				promptMessageBorder = new MessageBorder()
				{
					MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["一般_売上_収入_金額の明細"] as string,
					Margin = new Thickness(200, 220, 0, 0),
				};
				decorations.Add(promptMessageBorder);

				decorations = naviSpotlist["NAVI_仕入金額の明細"].Decorations;
				promptMessageBorder = new MessageBorder()
				{
					MessageLine = this.Container.Resolve<ResourceDictionary>("NavigationMessages")["一般_仕入金額の明細"] as string,
					Margin = new Thickness(200, 220, 0, 0),
				};
				decorations.Add(promptMessageBorder);

				CommonLightBoxMessage(naviSpotlist);
				naviSpotlist.LazyInitializeMessage = null;
			}
			else
			{
				naviSpotlist.LazyInitializeMessage = InitilizeMessagesP3;
				this.Container.RegisterInstance<NaviSpotlist>("B_IppanPage3", naviSpotlist);
			}
		}

		/// <summary>
		/// 第四ページのスポットライト説明メッセージ
		/// </summary>
		void InitilizeMessagesP4()
		{
			var naviSpotlist = this.Container.Resolve<NaviSpotlist>("B_IppanPage4");

			// Page 4 has no Count check: common messages are added and the list is registered
			// again whether or not it has spots, and no deferred callback is kept.
			CommonLightBoxMessage(naviSpotlist);
			naviSpotlist.LazyInitializeMessage = null;
			this.Container.RegisterInstance<NaviSpotlist>("B_IppanPage4", naviSpotlist);
		}
	}
}
