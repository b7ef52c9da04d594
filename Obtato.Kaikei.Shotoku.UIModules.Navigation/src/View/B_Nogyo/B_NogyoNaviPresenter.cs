/*
 * Presenter for this navigation view. It stores the view's cursor state in the 青農ナビ slot of the
 * shared 操作ナビ object held by 申告設定_Model. Its side-view command raises SideViewEvent for
 * "B_NogyoSide". At construction it attaches lightbox messages to the spotlight lists registered
 * in the container as B_NogyoPage1 to B_NogyoPage4. When one of the lists for pages 1, 3 or 4 is
 * still empty, it stores its own page method as LazyInitializeMessage on that list and registers
 * the list again.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Nogyo
{
	using System.Windows;
	using System.Windows.Controls;
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Composite.Presentation.Commands;
	using Microsoft.Practices.Unity;
	using Obtato.Kaikei.Shotoku.Data;
	using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
	using Obtato.Kaikei.Shotoku.Models;
	using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;

	/// <summary>
	/// 青色申告（農業所得）ナビのプレゼンターです。ビューに関連付けられたモデルを保持します。
	/// </summary>
	public class B_NogyoNaviPresenter : NaviPresenterBase<IB_NogyoNavi>
	{
		/// <summary>
		/// DIコンテナ。
		/// </summary>
		private IUnityContainer _container;

		/// <summary>
		/// 他の画面へ切り替えるためのコマンドです。
		/// </summary>
		public DelegateCommand<string> SideViewCommand { get; private set; }

		public B_NogyoNaviPresenter(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container, eventAggregator)
		{
			_container = container;

			// The can-execute predicate always returns true, so the command is never disabled.
			this.SideViewCommand = new DelegateCommand<string>(SideViewAction, p => true);

			InitilizeMessagesP1();
			InitilizeMessagesP2();
			InitilizeMessagesP3();
			InitilizeMessagesP4();
		}

		public void Save(操作ナビ.ナビBase _青農ナビ)
		{
			var _model = _container.Resolve<申告設定_Model>();
			// Reuses the stored navigation state when there is one, so that only this view's slot
			// is replaced and the slots of other navigations are kept.
			var naviState = _model.LoadNavi() ?? new 操作ナビ();
			naviState._青農ナビ = _青農ナビ;
			_model.SaveNavi(naviState);
		}

		public 操作ナビ.ナビBase Load()
		{
			var _model = _container.Resolve<申告設定_Model>();
			var naviState = _model.LoadNavi();
			// Returns null when no state has been saved; the view then clears all cursors.
			return (naviState != null) ? naviState._青農ナビ : null;
		}

		/// <summary>
		/// 特定の画面を呼び出します。
		/// </summary>
		/// <param name="p"></param>
		private void SideViewAction(string p)
		{
			// The view name is fixed and the command parameter selects the screen.
			EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("B_NogyoSide", p));
		}

		/// <summary>
		/// ライトボックスのメッセージ群を初期化（ページ１）
		/// </summary>
		private void InitilizeMessagesP1()
		{
			var spotList = _container.Resolve<NaviSpotlist>("B_NogyoPage1");
			if (spotList != null && spotList.Count > 0)
			{
				{
					// Each message text is looked up by key in the NavigationMessages resource
					// dictionary. The "as string" cast yields null if the entry is not a string.
					var decorations = spotList["NAVI_別表1"].Decorations;

					var messageBorder = new MessageBorder();
					messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["青白共通_住所氏名等"] as string;

					decorations.Add(messageBorder);
				}

				{
					var decorations = spotList["NAVI_肉用牛について特例の適用を受ける金額"].Decorations;

					var messageBorder = new MessageBorder();
					messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["農業_肉用牛について特例の適用を受ける金額"] as string;

					decorations.Add(messageBorder);
				}
				// The shared messages are added after the page-specific ones.
				CommonLightBoxMessage(spotList);

				//初期化処理が完了ので初期化メソッドは消しとく。
				spotList.LazyInitializeMessage = null;
			}
			else
			{
				// If the list has no spots yet, this method is stored on the list and the list is
				// registered under the same name, so the method can be run later once the list is
				// filled.
				spotList.LazyInitializeMessage = this.InitilizeMessagesP1;
				_container.RegisterInstance("B_NogyoPage1", spotList);
			}
		}

		/// <summary>
		/// ライトボックスのメッセージ群を初期化（ページ２）
		/// </summary>
		private void InitilizeMessagesP2()
		{
			// Unlike the other pages, page 2 has no count check: it always adds the common
			// messages and registers the list.
			var spotList = _container.Resolve<NaviSpotlist>("B_NogyoPage2");

			CommonLightBoxMessage(spotList);

			//初期化処理が完了ので初期化メソッドは消しとく。
			spotList.LazyInitializeMessage = null;
			_container.RegisterInstance("B_NogyoPage2", spotList);
		}

		/// <summary>
		/// ライトボックスのメッセージ群を初期化（ページ３）
		/// </summary>
		private void InitilizeMessagesP3()
		{
			var spotList = _container.Resolve<NaviSpotlist>("B_NogyoPage3");
			if (spotList != null && spotList.Count > 0)
			{
				{
					var decorations = spotList["NAVI_税理士弁護士等の報酬料金の内訳"].Decorations;

					var messageBorder = new MessageBorder();
					messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["共通_税理士弁護士等の報酬料金の内訳"] as string;
					// The margin positions the message inside the lightbox layer.
					messageBorder.Margin = new Thickness(200, 220, 0, 0);

					decorations.Add(messageBorder);
				}

				{
					var decorations = spotList["NAVI_減価償却費"].Decorations;

					// This message carries a command that publishes ShowKaikeiScreenEvent with the
					// clicked parameter.
					var messageBorder = new KoteishisanMessageBorder();

					messageBorder.ShowKoteishisanCommand
						= new DelegateCommand<string>(p => {
							this.EventAggregator.GetEvent<ShowKaikeiScreenEvent>().Publish(p);
						});

					messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["青一_青農_減価償却費"] as string;
					messageBorder.Margin = new Thickness(100, 500, 0, 0);

					decorations.Add(messageBorder);
				}
				CommonLightBoxMessage(spotList);

				//初期化処理が完了ので初期化メソッドは消しとく。
				spotList.LazyInitializeMessage = null;
			}
			else
			{
				spotList.LazyInitializeMessage = this.InitilizeMessagesP3;
				_container.RegisterInstance("B_NogyoPage3", spotList);
			}
		}

		/// <summary>
		/// ライトボックスのメッセージ群を初期化（ページ４）
		/// </summary>
		private void InitilizeMessagesP4()
		{
			// Page 4 only receives the common messages.
			var spotList = _container.Resolve<NaviSpotlist>("B_NogyoPage4");
			if (spotList != null && spotList.Count > 0)
			{
				CommonLightBoxMessage(spotList);

				//初期化処理が完了ので初期化メソッドは消しとく。
				spotList.LazyInitializeMessage = null;
			}
			else
			{
				spotList.LazyInitializeMessage = this.InitilizeMessagesP4;
				_container.RegisterInstance("B_NogyoPage4", spotList);
			}
		}
	}
}
