/*
 * Sets up the on-demand general-use statement module and supplies its print targets. Initialize
 * registers the presenter, the main view and both pages as container singletons, places the view
 * and two lazily built tabs into their regions, and then hands the view to the presenter. The
 * factory returns a W_IppanPrintTarget alone, or, when IsFudosanKengyo is true, a container
 * holding it followed by the 不動産 print target. W_IppanPrintTarget lists printable items drawn from
 * the singleton page instances, filtered per paper format and by Hikae.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View;
using Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku;
using Obtato.CommonApp.Print.Window;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using System.Windows;
using Obtato.CommonApp.Print;
using Obtato.Kaikei.Shotoku.UIModules.Print.Util;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan
{
	/// <summary>
	/// OnDemand keeps the module from being initialized at startup; it runs when the module manager
	/// is asked to load it.
	/// </summary>
	[Module(OnDemand = true)]
	public class W_IppanModule : IModule
	{
		private readonly IRegionManager _regionManager;
		private readonly IEventAggregator _eventAggregator;

		public IUnityContainer Container { get; private set; }

		public W_IppanModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
		{
			this.Container = cont;
			this._regionManager = regionManager;
			this._eventAggregator = ea;
		}

		#region IModule メンバ

		public void Initialize()
		{
			// Registration has to come first because the Resolve calls below depend on these
			// mappings.
			RegisterViewsAndServices();

			IW_IppanView View = Container.Resolve<IW_IppanView>();
			_regionManager.Regions["W_IppanMainRegion"].Add(View);

			// These headers are the same strings the presenter's side-view handler passes to
			// SelectTabItem and compares against, so they must stay identical.
			_regionManager.Regions["W_IppanTabRegion"].Add(new ZoomableLazyView<IW_IppanPage1>(Container) { Header = "1ページ" });
			_regionManager.Regions["W_IppanTabRegion"].Add(new ZoomableLazyView<IW_IppanPage2>(Container) { Header = "2ページ" });

			IW_IppanViewPresenter presenter = Container.Resolve<IW_IppanViewPresenter>();
			presenter.Initialize(View);
		}

		protected void RegisterViewsAndServices()
		{
			// Under ContainerControlledLifetimeManager there is one instance per container. Every
			// Resolve of IW_IppanPage1 or IW_IppanPage2, including the print target's, therefore
			// gets the same page objects.
			Container.RegisterType<IW_IppanViewPresenter, W_IppanViewPresenter>(new ContainerControlledLifetimeManager());
			Container.RegisterType<IW_IppanView, W_IppanView>(new ContainerControlledLifetimeManager());

			Container.RegisterType<IW_IppanPage1, W_IppanPage1>(new ContainerControlledLifetimeManager());
			Container.RegisterType<IW_IppanPage2, W_IppanPage2>(new ContainerControlledLifetimeManager());
			Container.RegisterType<IW_IppanPrintTarget, W_IppanPrintTarget>(new TransientLifetimeManager());
			// Registered under the name W_Ippan so it is resolved by that name, and transient so
			// each resolve creates a new factory.
			Container.RegisterType<IPrintTargetFactory, W_IppanPrintTargetFactory>("W_Ippan", new TransientLifetimeManager());

			Container.RegisterType<SlidingBoard.UriageShiireMeisaiSlidingBoard.IUriageShiireMeisaiView,
				SlidingBoard.UriageShiireMeisaiSlidingBoard.UriageShiireMeisaiView>();
			Container.RegisterType<SlidingBoard.UriageShiireMeisaiSlidingBoard.IUriageShiireMeisaiPresenter,
				SlidingBoard.UriageShiireMeisaiSlidingBoard.UriageShiireMeisaiPresenter>();
		}
		#endregion
	}

	public class W_IppanPrintTargetFactory : IPrintTargetFactory
	{
		protected IUnityContainer _unityContainer;

		public W_IppanPrintTargetFactory(IUnityContainer container)
		{
			_unityContainer = container;
		}
		#region IPrintTargetFactory メンバ

		public virtual IPrintTarget CreatePrintTarget(string Id)
		{
			return new EmptyPrintTarget();
		}

		public virtual IPrintTarget CreatePrintTarget(bool IsFudosanKengyo, bool Ippan, bool Nogyo)
		{
			if (IsFudosanKengyo)
			{
				IModuleManager moduleManager = _unityContainer.Resolve<IModuleManager>();
				// W_FudosanModule is loaded before IW_FudosanPrintTarget is resolved. The general
				// print target is added first, so it precedes the 不動産 one.
				moduleManager.LoadModule("W_FudosanModule");
				IPrintTargetContainer result = _unityContainer.Resolve<IPrintTargetContainer>();
				result.Add(new W_IppanPrintTarget(_unityContainer));
				result.Add(_unityContainer.Resolve<IW_FudosanPrintTarget>());
				return (IPrintTarget)result;
			}
			else
			{
				return new W_IppanPrintTarget(_unityContainer);
			}
		}
		#endregion
	}

	internal class W_IppanPrintTarget : IW_IppanPrintTarget
	{
		#region IKaikeiPrintTarget メンバ

		/// <summary>
		///  書式選択ドロップダウンリストのソースに使用される文字列
		/// </summary>
		public string Description
		{
			get { return "収支内訳書#一般"; }
		}

		/// <summary>
		/// 書式ごとの帳票の項目一覧
		/// </summary>
		private readonly Dictionary<string, IEnumerable<PrintTaishoItem>> _shoshikiList;
		/// <summary>
		/// 帳票ページ情報のリスト
		/// </summary>
		private List<IPrintPageInfo> _pageInfoList;
		/// <summary>
		/// 生成済みの帳票の項目一覧
		/// </summary>
		private IList<PrintTaishoItem> _itemList;

		public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections)
		{
			return null;
		}

		/// <summary>
		/// 書式ごとの帳票の項目一覧
		/// </summary>
		public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
		{
			get { return _shoshikiList; }
		}

		/// <summary>
		/// Order matters here, because GetTaishoList treats indices 2 and 3 as the OCR formats.
		/// </summary>
		private readonly static string[] _formats = new string[] { 
			"A4/横/カラー"
			, "A4/横/モノクロプリンター用" 
			,"A4/横/OCR用(表題の年分印刷なし)"
			,"A4/横/OCR用(表題の年分印刷あり)"
		};
		#endregion

		private IUnityContainer _container;

		public W_IppanPrintTarget(IUnityContainer container)
		{
			_container = container;
			// Each value is a lazy iterator, so no filtering happens here. Filtering, including
			// the Hikae check, runs every time a value is enumerated, so later Hikae changes are
			// reflected.
			_shoshikiList = new Dictionary<string, IEnumerable<PrintTaishoItem>>();
			foreach (var shoshiki in GetShoshiki()) {
				_shoshikiList.Add(shoshiki, GetTaishoList(shoshiki));
			}
			_pageInfoList = new List<IPrintPageInfo>();
		}

		public void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
		{
		}
		public IEnumerable<string> GetShoshiki()
		{
			return _formats;
		}

		private IEnumerable<PrintTaishoItem> GetTaishoList(string shoshiki)
		{
			// The item list is built on the first enumeration of any format and then shared, so
			// all formats yield the same item objects.
			if (_itemList == null)
			{
				_itemList = CreateTaishoList().ToList();
			}
			foreach (var item in _itemList)
			{
				// For example, A4/横/カラー skips items of type KaikeiPrintTaishoFieldItem, while both
				// OCR formats keep them. Separately, when Hikae is true, any KaikeiPrintTaishoItem
				// with UnavailableWhenHikae set is skipped in every format.
				if(
						(shoshiki != _formats[2] && shoshiki != _formats[3] && item is KaikeiPrintTaishoFieldItem)
					||	(Hikae && item is KaikeiPrintTaishoItem && ((KaikeiPrintTaishoItem)item).UnavailableWhenHikae)
				) {
					continue;
				}
				yield return item;
			}
		}
		/// <summary>
		/// 帳票の項目一覧を生成する。
		/// </summary>
		/// <returns>帳票の項目一覧</returns>
		public IEnumerable<PrintTaishoItem> CreateTaishoList()
		{
			// This runs only on enumeration. The pages come back as the registered singletons, so
			// each print item points at the same page instance the tabs resolve.
			var page1 = _container.Resolve<IW_IppanPage1>() as W_IppanPage1;
			var page2 = _container.Resolve<IW_IppanPage2>() as W_IppanPage2;

			yield return new KaikeiPrintTaishoRootItem("収支内訳書（一般用）");
			yield return new KaikeiPrintTaishoItem("1ページ", page1);
			yield return new KaikeiPrintTaishoItem("2ページ", page2);
		}

		#region IKaikeiPrintTarget メンバ

		public string ScreenName
		{
			get { return "収支内訳書"; }
		}

		/// <summary>
		/// Read by GetTaishoList at enumeration time, so setting it changes what ShoshikiList
		/// yields afterwards.
		/// </summary>
		public bool Hikae
		{
			get;
			set;
		}
		#endregion
	}


}
