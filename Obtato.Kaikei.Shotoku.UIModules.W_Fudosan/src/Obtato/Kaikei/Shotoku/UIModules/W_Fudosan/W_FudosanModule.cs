/*
 * Registers this module's presenter, main view and two page views in the Unity container as single
 * shared instances, then resolves them to fill the screen. The main view goes into the main
 * region, and two zoomable lazy tabs go into the tab region. After that the presenter is handed
 * the main view. The print factory returns either this module's print target alone or a print
 * container that also holds the general-purpose target from another module. The print target
 * builds, for each of four formats, a list of printable items from the two page views.
 * RegisterViewsAndServices must run before any Resolve call here.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Contract.Service;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View;
using Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page2;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan
{
    /// <summary>
    /// 収支内訳書
    /// ・不動産所得用モジュールクラス
    /// </summary>
    [Module(OnDemand = true)]
    public class W_FudosanModule : IModule
    {
        #region フィールド

        /// <summary>
        /// リージョンマネージャ
        /// </summary>
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// イベントアグリゲータ
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// 入れ子UnityContainer
        /// </summary>
        public IUnityContainer Container { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cont">コンテナ</param>
        /// <param name="ea">イベントアグリゲータ</param>
        /// <param name="regionManager">リージョンマネージャ</param>
        public W_FudosanModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
        {
            this.Container = cont;
            this._regionManager = regionManager;
            this._eventAggregator = ea;
        }

        #endregion

        #region Initializeメソッド

        /// <summary>
        /// Initial処理
        /// </summary>
        public void Initialize()
        {
            //Unityコンテナ
            this.RegisterViewsAndServices();

            //メインビュー
            IW_FudosanView mainView = this.Container.Resolve<IW_FudosanView>();
            // The tab region is looked up only after the main view has been placed in the main
            // region.
            this._regionManager.Regions["W_FudosanMainRegion"].Add(mainView);

            // 1ページ目
            var tabItem1 = new ZoomableLazyView<IW_FudosanPage1>(this.Container) { Header = "1ページ" };
            // The Header text is also the tab's selected value, because the view sets
            // SelectedValuePath to Header, so SelectTabItem("1ページ") selects this tab.
            _regionManager.Regions["W_FudosanTabRegion"].Add(tabItem1);

            // 2ページ目
            var tabItem2 = new ZoomableLazyView<IW_FudosanPage2>(this.Container) { Header = "2ページ" };
            _regionManager.Regions["W_FudosanTabRegion"].Add(tabItem2);

            //ビューモデル
            IW_FudosanViewPresenter presenter = this.Container.Resolve<IW_FudosanViewPresenter>();
            // The presenter is initialized last, once the main view and both tabs are already in
            // their regions.
            presenter.Initialize(mainView); //ビューのコンテンツ設定
        }

        /// <summary>
        /// Unity管理クラスにViewとViewModelの紐づけ処理
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            //ビューモデル
            this.Container.RegisterType<IW_FudosanViewPresenter, W_FudosanViewPresenter>(new ContainerControlledLifetimeManager());

            //メインビュー
            this.Container.RegisterType<IW_FudosanView, W_FudosanView>(new ContainerControlledLifetimeManager());

            // 1ページ目
            this.Container.RegisterType<IW_FudosanPage1, W_FudosanPage1>(new ContainerControlledLifetimeManager());

            // 2ページ目
            this.Container.RegisterType<IW_FudosanPage2, W_FudosanPage2>(new ContainerControlledLifetimeManager());

            // Unlike the views above, which are container-controlled singletons, the print target
            // is transient, so each resolve builds a fresh instance with its own per-format lists.
            this.Container.RegisterType<IW_FudosanPrintTarget, W_FudosanPrintTarget>(new TransientLifetimeManager());
            // The factory is registered under the name "W_Fudosan", so it is resolved by that name
            // among other IPrintTargetFactory registrations.
            this.Container.RegisterType<IPrintTargetFactory, W_FudosanPrintTargetFactory>("W_Fudosan", new TransientLifetimeManager());
        }

        #endregion
    }

    /// <summary>
    /// 収支内訳書（不動産所得用）様式切替用
    /// </summary>
    public class W_FudosanPrintTargetFactory : IPrintTargetFactory
    {
        /// <summary>
        /// UnityContainer
        /// </summary>
        protected IUnityContainer _unityContainer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public W_FudosanPrintTargetFactory(IUnityContainer container)
        {
            _unityContainer = container;
        }

        /// <summary>
        /// 印刷対象作成
        /// </summary>
        /// <returns>空の印刷対象</returns>
        public virtual IPrintTarget CreatePrintTarget(string Id)
        {
            // The Id argument is not consulted, and an EmptyPrintTarget is always returned.
            return new EmptyPrintTarget();
        }

        /// <summary>
        /// 印刷対象作成
        /// </summary>
        /// <returns>印刷対象</returns>
        public virtual IPrintTarget CreatePrintTarget(bool IsFudosanKengyo, bool Ippan, bool Nogyo)
        {
            // Only IsFudosanKengyo decides the branch; the Ippan and Nogyo arguments are not read.
            if (IsFudosanKengyo)
            {
                //収支内訳書（一般用）モジュールの読込み
                _unityContainer.Resolve<IModuleManager>().LoadModule("W_IppanModule");
                //収支内訳書（一般、不動産）
                var pt = _unityContainer.Resolve<IPrintTargetContainer>();
                // The general module is loaded first so that IW_IppanPrintTarget can be resolved;
                // the general target is added before this module's target.
                pt.Add(_unityContainer.Resolve<IW_IppanPrintTarget>());  // 一般の収支内訳書
                pt.Add(new W_FudosanPrintTarget(_unityContainer));  // W_Fudosanの収支内訳書
                // The print container is returned through an IPrintTarget cast, so the resolved
                // container type has to implement that interface.
                return (IPrintTarget)pt;
            }
            else
            {
                //収支内訳書（不動産）
                return new W_FudosanPrintTarget(_unityContainer);
            }
        }
    }

    /// <summary>
    /// 収支内訳書（不動産所得用）印刷
    /// </summary>
    public class W_FudosanPrintTarget : FudosanPrintTarget, IW_FudosanPrintTarget
    {
        /// <summary>
        /// UnityContainer
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// ページ情報
        /// </summary>
        private List<IPrintPageInfo> _pageInfoList;

        /// <summary>
        /// 対象一覧
        /// </summary>
        private IList<PrintTaishoItem> _itemList;

        /// <summary>
        /// 説明
        /// </summary>
        public override string Description
        {
            get
            {
                return "収支内訳書#不動産";
            }
        }

        /// <summary>
        /// 様式
        /// </summary>
        private readonly string[] _formats = 
        {
            "A4/横/カラー",
            "A4/横/モノクロプリンター用",
            "A4/横/OCR用(表題の年分印刷なし)",
            "A4/横/OCR用(表題の年分印刷あり)"
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public W_FudosanPrintTarget(IUnityContainer container)
            : base(container)
        {
            // _container has to be set before the loop below, because GetTaishoList reaches it
            // through CreateTaishoList and CreatePrintTaishoItemList.
            _container = container;

            // Each of the four formats gets its own sequence. GetTaishoList is an iterator, so its
            // filtering, including the Hikae check, runs only when that sequence is enumerated.
            foreach (string shoshiki in GetShoshiki())
            {
                _shoshikiList.Add(shoshiki, GetTaishoList(shoshiki));
            }

            _pageInfoList = new List<IPrintPageInfo>();
        }
        
        /// <summary>
        /// 様式列挙
        /// </summary>
        /// <returns>様式</returns>
        public IEnumerable<string> GetShoshiki()
        {
            return _formats;
        }

        /// <summary>
        /// 対象列挙
        /// </summary>
        /// <returns>対象</returns>
        private IEnumerable<PrintTaishoItem> GetTaishoList(string shoshiki)
        {
            // The base items are built once and cached. All four formats therefore share the same
            // item instances, and the page views are resolved only once.
            if (_itemList == null)
            {
                _itemList = CreateTaishoList().ToList();
            }

            foreach (var p in _itemList)
            {
                // Both OCR formats drop every KaikeiPrintTaishoFieldItem and skip the Hikae check
                // entirely.
                if (shoshiki == "A4/横/OCR用(表題の年分印刷なし)" || shoshiki == "A4/横/OCR用(表題の年分印刷あり)")
                {
                    if (p is KaikeiPrintTaishoFieldItem)
                    {
                        continue;
                    }
                }
                else if (Hikae)
                {
                    // In the two A4 non-OCR formats, when Hikae is set, items flagged
                    // UnavailableWhenHikae are left out.
                    if (p is KaikeiPrintTaishoItem && ((KaikeiPrintTaishoItem)p).UnavailableWhenHikae)
                    {
                        continue;
                    }
                }

                yield return p;
            }
            // Format-specific items from the base helper are appended after the cached items. They
            // are neither cached nor filtered.
            foreach (var p in CreatePrintTaishoItemList(_container, shoshiki))
            {
                yield return p;
            }
        }
        
        /// <summary>
        /// プレビュー対象列挙
        /// </summary>
        /// <returns>プレビュー対象</returns>
        public IEnumerable<PrintTaishoItem> CreateTaishoList()
        {
            //1ページ目
            var w_FudosanPage1 = this._container.Resolve<IW_FudosanPage1>() as W_FudosanPage1;
            
            //2ページ目
            var w_FudosanPage2 = this._container.Resolve<IW_FudosanPage2>() as W_FudosanPage2;
            
            // A root entry comes first, then one entry per page, each wrapping its page view as a
            // single IReport. Both page views are container singletons, so these are the same
            // instances any other resolve from this container returns.
            yield return new KaikeiPrintTaishoRootItem("収支内訳書（不動産所得用）");

            //1ページ目
            yield return new KaikeiPrintTaishoItem("1ページ", new IReport[] { w_FudosanPage1 });

            //2ページ目
            yield return new KaikeiPrintTaishoItem("2ページ", new IReport[] { w_FudosanPage2 });
        }


        /// <summary>
        /// Screen name shared by both pages of this form.
        /// </summary>
        public override string ScreenName
        {
            get
            { 
                return "収支内訳書"; 
            }
        }


        protected override 申告区分 申告区分
        {
            // Ties this print target to the real-estate variant of the income-and-expense
            // statement.
            get { return 申告区分.収支内訳書不動産; }
        }
    }
}
