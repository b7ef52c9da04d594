// The module of the blue-return general statement. The shell loads "B_IppanModule" when the
// B_Ippan view is first shown (ShellPresenter), the real-estate statement's print factory loads it
// to print this statement beside its own (IB_IppanPrintTarget), and the print module asks the
// factory registered under "B_Ippan" for this view's print target; the first commit holds the
// pages and presenters but none of these, so they are written as the other statement modules hold
// them.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4;
using Obtato.Kaikei.Shotoku.UIModules.Print;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan
{
    [Module(OnDemand = true)]
    public class B_IppanModule : IModule
    {
        private readonly IRegionManager _regionManager;

        public IUnityContainer Container { get; private set; }

        public B_IppanModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
        {
            this.Container = cont;
            this._regionManager = regionManager;
        }

        public void Initialize()
        {
            RegisterViewsAndServices();

            IB_IppanView view = Container.Resolve<IB_IppanView>();
            _regionManager.Regions["B_IppanMainRegion"].Add(view);

            // The headers are the names B_IppanViewPresenter selects the tabs by.
            _regionManager.Regions["B_IppanTabRegion"].Add(new ZoomableLazyView<IB_IppanPage1>(Container) { Header = "1ページ" });
            _regionManager.Regions["B_IppanTabRegion"].Add(new ZoomableLazyView<IB_IppanPage2>(Container) { Header = "2ページ" });
            _regionManager.Regions["B_IppanTabRegion"].Add(new ZoomableLazyView<IB_IppanPage3>(Container) { Header = "3ページ" });
            _regionManager.Regions["B_IppanTabRegion"].Add(new ZoomableLazyView<IB_IppanPage4>(Container) { Header = "4ページ" });

            Container.Resolve<IB_IppanViewPresenter>().Initialize(view);
        }

        protected void RegisterViewsAndServices()
        {
            // Pages are container singletons, so the print target prints the pages the tabs show.
            Container.RegisterType<IB_IppanViewPresenter, B_IppanViewPresenter>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_IppanView, B_IppanView>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_IppanPage1, B_IppanPage1>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_IppanPage2, B_IppanPage2>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_IppanPage3, B_IppanPage3>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_IppanPage4, B_IppanPage4>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_IppanPrintTarget, B_IppanPrintTarget>(new TransientLifetimeManager());
            Container.RegisterType<IPrintTargetFactory, B_IppanPrintTargetFactory>("B_Ippan", new TransientLifetimeManager());

            // The sales and purchase board of page 3 (part 052's).
            Container.RegisterType<IUriageShiireMeisaiView, UriageShiireMeisaiView>();
            Container.RegisterType<IUriageShiireMeisaiPresenter, UriageShiireMeisaiPresenter>();
        }
    }

    public class B_IppanPrintTargetFactory : IPrintTargetFactory
    {
        protected IUnityContainer _unityContainer;

        public B_IppanPrintTargetFactory(IUnityContainer container)
        {
            _unityContainer = container;
        }

        public virtual IPrintTarget CreatePrintTarget(string Id)
        {
            return new EmptyPrintTarget();
        }

        /// <summary>
        /// With real estate as a side business the real-estate statement prints after this one.
        /// </summary>
        public virtual IPrintTarget CreatePrintTarget(bool IsFudosanKengyo, bool Ippan, bool Nogyo)
        {
            if (IsFudosanKengyo)
            {
                _unityContainer.Resolve<IModuleManager>().LoadModule("B_FudosanModule");
                IPrintTargetContainer result = _unityContainer.Resolve<IPrintTargetContainer>();
                result.Add(new B_IppanPrintTarget(_unityContainer));
                result.Add(_unityContainer.Resolve<IB_FudosanPrintTarget>());
                return (IPrintTarget)result;
            }
            return new B_IppanPrintTarget(_unityContainer);
        }
    }

    /// <summary>
    /// 一般用青色申告決算書の印刷対象: its four pages in each of the four formats.
    /// </summary>
    public class B_IppanPrintTarget : IB_IppanPrintTarget
    {
        /// <summary>
        /// The two OCR layouts (indexes 2 and 3) are the only formats that keep field items.
        /// </summary>
        private static readonly string[] _formats =
        {
            "A4/横/カラー",
            "A4/横/モノクロプリンター用",
            "A4/横/OCR用(表題の年分印刷なし)",
            "A4/横/OCR用(表題の年分印刷あり)"
        };

        private readonly IUnityContainer _container;
        private readonly Dictionary<string, IEnumerable<PrintTaishoItem>> _shoshikiList = new Dictionary<string, IEnumerable<PrintTaishoItem>>();
        private IList<PrintTaishoItem> _itemList;

        public B_IppanPrintTarget(IUnityContainer container)
        {
            _container = container;
            foreach (var shoshiki in _formats)
            {
                _shoshikiList.Add(shoshiki, GetTaishoList(shoshiki));
            }
        }

        public string Description
        {
            get { return "青色申告決算書#一般"; }
        }

        public string ScreenName
        {
            get { return "青色申告決算書"; }
        }

        public bool Hikae { get; set; }

        public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
        {
            get { return _shoshikiList; }
        }

        public void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
        {
        }

        public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections)
        {
            return null;
        }

        private IEnumerable<PrintTaishoItem> GetTaishoList(string shoshiki)
        {
            // The pages are resolved once, on first enumeration, and shared by every format.
            if (_itemList == null)
            {
                _itemList = CreateTaishoList().ToList();
            }
            foreach (var item in _itemList)
            {
                if ((shoshiki != _formats[2] && shoshiki != _formats[3] && item is KaikeiPrintTaishoFieldItem)
                    || (Hikae && item is KaikeiPrintTaishoItem && ((KaikeiPrintTaishoItem)item).UnavailableWhenHikae))
                {
                    continue;
                }
                yield return item;
            }
        }

        public IEnumerable<PrintTaishoItem> CreateTaishoList()
        {
            yield return new KaikeiPrintTaishoRootItem("青色申告決算書（一般用）");
            yield return new KaikeiPrintTaishoItem("1ページ", new IReport[] { _container.Resolve<IB_IppanPage1>() as B_IppanPage1 });
            yield return new KaikeiPrintTaishoItem("2ページ", new IReport[] { _container.Resolve<IB_IppanPage2>() as B_IppanPage2 });
            yield return new KaikeiPrintTaishoItem("3ページ", new IReport[] { _container.Resolve<IB_IppanPage3>() as B_IppanPage3 });
            yield return new KaikeiPrintTaishoItem("4ページ", new IReport[] { _container.Resolve<IB_IppanPage4>() as B_IppanPage4 });
        }
    }
}
