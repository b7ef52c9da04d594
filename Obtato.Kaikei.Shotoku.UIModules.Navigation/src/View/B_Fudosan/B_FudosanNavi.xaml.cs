/*
 * Builds the guided-navigation panel for the blue-return real-estate income statement and its
 * presenter. The presenter's constructor attaches message balloons to the named spotlight lists of
 * four pages, deferring any page whose list is still empty, and persists the real-estate cursor
 * inside the shared 操作ナビ record. The view keeps six expanders, and at most one of them has a
 * non-negative CursorIndex. A link click moves the cursor there and saves it. Becoming visible
 * restores the saved cursor, or clears every cursor when nothing usable was saved.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Fudosan
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Composite.Presentation.Commands;
	using Microsoft.Practices.Unity;
	using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
	using Obtato.Kaikei.Shotoku.Data;
	using static Obtato.Kaikei.Shotoku.Data.操作ナビ;
	using Obtato.Kaikei.Shotoku.Models;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage;
	using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

	/// <summary>
	/// 不動産に係る所得の内訳書（青色申告用）プレゼンター
	/// </summary>
	public class B_FudosanNaviPresenter : NaviPresenterBase<IB_FudosanNavi>
	{
		private IUnityContainer _container;

		public DelegateCommand<string> SideViewCommand { get; private set; }

		public B_FudosanNaviPresenter(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container, eventAggregator)
		{
			_container = container;

			// Publishes a side-view event tagged "B_FudosanSide" with the command parameter, and
			// it can always execute.
			SideViewCommand = new DelegateCommand<string>(
				p =>
				{
					EventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("B_FudosanSide", p));
				},
				p => true
				);

			// Each page's messages are attached here, or deferred until that page's spotlight list
			// is filled.
			InitilizeMessagesP1();
			InitilizeMessagesP2();
			InitilizeMessagesP3();
			InitilizeMessagesP4();

		}

		/// <summary>
		/// 操作ナビ（青不）の保存を行う。
		/// </summary>
		/// <param name="_青不ナビ">保存する内容</param>
		public void Save(ナビBase _青不ナビ)
		{
			// Loads the whole stored navi record and replaces only the real-estate section, so the
			// other sections survive the save. When nothing is stored yet, a fresh 操作ナビ is used.
			var model = _container.Resolve<申告設定_Model>();

			//既存の情報を取ってくる
			var b = model.LoadNavi() ?? new 操作ナビ();

			b._青不ナビ = _青不ナビ;
			model.SaveNavi(b);
		}

		/// <summary>
		/// 操作ナビ（青不）情報の取得を行う。
		/// </summary>
		/// <returns>取得した値</returns>
		public ナビBase Load()
		{
			var data = _container.Resolve<申告設定_Model>().LoadNavi();
			// With no stored record there is no cursor, and the view's Load then resets every
			// cursor to -1.
			if (data == null)
				return null;
			return data._青不ナビ;
		}

		private void InitilizeMessagesP1()
		{
			NaviSpotlist spotlist = _container.Resolve<NaviSpotlist>("B_FudosanPage1");
			// When the list has no spots yet, the else branch stores this method as the lazy
			// initializer. It then re-registers the list under the same name so that whoever
			// resolves it later can rerun the setup once spots exist.
			if (spotlist != null && spotlist.Count > 0)
			{
				List<FrameworkElement> targetDecorations = spotlist["NAVI_別表1"].Decorations;

				MessageBorder messageBorder = new MessageBorder();
				messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["青白共通_住所氏名等"] as string;
				targetDecorations.Add(messageBorder);

				CommonLightBoxMessage(spotlist);
				// Clearing the lazy initializer after a successful setup keeps the balloons from
				// being added a second time.
				spotlist.LazyInitializeMessage = null;
			}
			else
			{
				spotlist.LazyInitializeMessage = InitilizeMessagesP1;
				_container.RegisterInstance("B_FudosanPage1", spotlist);
			}
		}

		private void InitilizeMessagesP2()
		{
			NaviSpotlist spotlist = _container.Resolve<NaviSpotlist>("B_FudosanPage2");
			if (spotlist != null && spotlist.Count > 0)
			{
				List<FrameworkElement> targetDecorations = spotlist["NAVI_不動産所得の収入の内訳"].Decorations;

				MessageBorder messageBorder = new MessageBorder();
				messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["不動産_不動産所得の収入の内訳"] as string;
				targetDecorations.Add(messageBorder);

				CommonLightBoxMessage(spotlist);
				spotlist.LazyInitializeMessage = null;
			}
			else
			{
				spotlist.LazyInitializeMessage = InitilizeMessagesP2;
				_container.RegisterInstance("B_FudosanPage2", spotlist);
			}
		}

		private void InitilizeMessagesP3()
		{
			NaviSpotlist spotlist = _container.Resolve<NaviSpotlist>("B_FudosanPage3");
			if (spotlist != null && spotlist.Count > 0)
			{
				List<FrameworkElement> targetDecorations = spotlist["NAVI_税理士弁護士等の報酬料金の内訳"].Decorations;
				MessageBorder messageBorder = new MessageBorder();
				messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["共通_税理士弁護士等の報酬料金の内訳"] as string;
				// Page 3 has three spots, so explicit margins place the first and third balloons
				// apart from each other.
				messageBorder.Margin = new Thickness(200, 220, 0, 0);
				targetDecorations.Add(messageBorder);

				targetDecorations = spotlist["NAVI_借入金利子の内訳"].Decorations;
				messageBorder = new MessageBorder();
				messageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["不動産_借入金利子の内訳"] as string;
				targetDecorations.Add(messageBorder);

				targetDecorations = spotlist["NAVI_減価償却費"].Decorations;
				KoteishisanMessageBorder koteishisanMessageBorder = new KoteishisanMessageBorder();
				// The fixed-asset balloon's command publishes ShowKaikeiScreenEvent with the
				// clicked parameter, which lets the user jump to another accounting screen.
				koteishisanMessageBorder.ShowKoteishisanCommand = new DelegateCommand<string>(p => EventAggregator.GetEvent<ShowKaikeiScreenEvent>().Publish(p));

				koteishisanMessageBorder.MessageLine = _container.Resolve<ResourceDictionary>("NavigationMessages")["青不_減価償却費"] as string;
				koteishisanMessageBorder.Margin = new Thickness(100, 500, 0, 0);
				targetDecorations.Add(koteishisanMessageBorder);

				CommonLightBoxMessage(spotlist);
				spotlist.LazyInitializeMessage = null;
			}
			else
			{
				spotlist.LazyInitializeMessage = InitilizeMessagesP3;
				_container.RegisterInstance("B_FudosanPage3", spotlist);
			}
		}

		private void InitilizeMessagesP4()
		{
			// Unlike pages 1 to 3, page 4 adds no balloon of its own and does not check Count. It
			// only applies the common lightbox messages and registers the list.
			NaviSpotlist spotlist = _container.Resolve<NaviSpotlist>("B_FudosanPage4");

			CommonLightBoxMessage(spotlist);
			spotlist.LazyInitializeMessage = null;
			_container.RegisterInstance("B_FudosanPage4", spotlist);
		}

	}

	/// <summary>
	/// 不動産に係る所得の内訳書プレゼンターIF
	/// </summary>
	public interface IB_FudosanNavi
	{

	}

	/// <summary>
	/// B_FudosanNavi.xaml の相互作用ロジック
	/// </summary>
	public partial class B_FudosanNavi : UserControl, IB_FudosanNavi
	{
		/// <summary>
		/// プレゼンタへの参照。
		/// </summary>
		private B_FudosanNaviPresenter _presenter;

		/// <summary>
		/// 展開するナビののリスト
		/// </summary>
		private NaviExpander[] naviExpList;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public B_FudosanNavi()
		{
			InitializeComponent();
			// The order here fixes the order in which Save searches for the expander that holds
			// the cursor.
			naviExpList = new NaviExpander[]
				{
					b_fudosanNavi_phase1,
					b_fudosanNavi_phase2,
					b_fudosanNavi_phase3,
					b_fudosanNavi_phase4,
					b_fudosanNavi_phase5,
					b_fudosanNavi_phase6
				};
		}

		/// <summary>
		/// 引数付きコンストラクタ。
		/// </summary>
		/// <param name="presenter">プレゼンター</param>
		public B_FudosanNavi(B_FudosanNaviPresenter presenter)
			: this()
		{
			_presenter = presenter;
			this.DataContext = presenter;
			presenter.View = this;
		}

		/// <summary>
		/// プロパティ変更時ハンドラ。
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			// Lv.2到達時
			if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
			{
				// The cursor is restored each time the control becomes visible, not only on the
				// first load.
				Load();
			}
			base.OnPropertyChanged(e);
		}
		/// <summary>
		/// 操作ナビに保存する
		/// </summary>
		private void Save()
		{
			// The first expander with CursorIndex of 0 or more is the active one. If none is
			// active, nothing is saved and the previously stored cursor stays.
			var phase = Array.Find(naviExpList, e => 0 <= e.CursorIndex);
			if (phase != null)
			{
				// Stores the expander's Name, which Load resolves again with FindName. The
				// expander must therefore keep a name registered in this control.
				var ナビ = new ナビBase
					{
						カーソル_ID = phase.Name,
						カーソル_Index = phase.CursorIndex
					};
				_presenter.Save(ナビ);
			}
		}

		/// <summary>
		/// 操作ナビから値をロードする。
		/// ロードは前回終了時のカーソル位置をアクティブにする。
		/// カーソル位置が保存されていない場合は、利便性向上のためにこのフォームを表示した時に、すべてのCursorIndexを-1にする。
		/// </summary>
		private void Load()
		{
			bool isFound = false;

			var ナビ = _presenter.Load();
			if (ナビ != null)
			{
				// An ID that no longer names a NaviExpander leaves isFound false, so every cursor
				// is cleared.
				var phase = this.FindName(ナビ.カーソル_ID) as NaviExpander;
				if (phase != null)
				{
					foreach (var e in naviExpList)
					{
						e.CursorIndex = (e == phase) ? ナビ.カーソル_Index : -1;
					}
					isFound = true;
				}
			}
			// ロードされないケースはすべてのCursorIndexを-1にする。
			if (!isFound)
			{
				foreach (var e in naviExpList)
				{
					e.CursorIndex = -1;
				}
			}
		}

		/// <summary>
		/// リンククリック時の処理。
		/// </summary>
		/// <param name="sender">イベントの発生元</param>
		/// <param name="e">イベント情報</param>
		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			NaviExpander exp = null;
			int index = -1;

			// Each link maps to an expander and a cursor slot. Phase 4 has two links, which select
			// slots 1 and 2.
			if (sender == b_fudosanNavi_phase1_link1)
			{
				exp = b_fudosanNavi_phase1;
				index = 0;
			}
			else if (sender == b_fudosanNavi_phase2_link1)
			{
				exp = b_fudosanNavi_phase2;
				index = 0;
			}
			else if (sender == b_fudosanNavi_phase3_link1)
			{
				exp = b_fudosanNavi_phase3;
				index = 0;
			}
			else if (sender == b_fudosanNavi_phase4_link1)
			{
				exp = b_fudosanNavi_phase4;
				index = 1;
			}
			else if (sender == b_fudosanNavi_phase4_link2)
			{
				exp = b_fudosanNavi_phase4;
				index = 2;
			}
			else if (sender == b_fudosanNavi_phase5_link1)
			{
				exp = b_fudosanNavi_phase5;
				index = 0;
			}
			else if (sender == b_fudosanNavi_phase6_link1)
			{
				exp = b_fudosanNavi_phase6;
				index = 0;
			}

			// Example: clicking b_fudosanNavi_phase4_link2 gives phase 4 a CursorIndex of 2 and
			// every other expander -1, then saves that. An unrecognised sender leaves exp null, so
			// all cursors become -1 and Save stores nothing.
			foreach (var e0 in naviExpList)
			{
				e0.CursorIndex = (e0 == exp) ? index : -1;
			}
			Save();

		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Gives keyboard focus to the first phase's link when the control loads.
			b_fudosanNavi_phase1_link1.Focus();
		}
	}
}
