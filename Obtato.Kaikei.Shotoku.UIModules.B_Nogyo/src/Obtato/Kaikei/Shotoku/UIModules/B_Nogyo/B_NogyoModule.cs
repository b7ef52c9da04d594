// The module of the blue-return farming statement. The shell loads "B_NogyoModule" when the
// B_Nogyo view is first shown (ShellPresenter), the real-estate statement's print factory loads
// it to print this statement beside its own, and the print module asks the factory registered
// under "B_Nogyo" for this view's print target; the first commit holds the views and presenters
// but none of these, so they are written here as the other statement modules hold them.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page3;
using Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo
{
    [Module(OnDemand = true)]
    public class B_NogyoModule : IModule
    {
        private readonly IRegionManager _regionManager;

        public IUnityContainer Container { get; private set; }

        public B_NogyoModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
        {
            this.Container = cont;
            this._regionManager = regionManager;
        }

        public void Initialize()
        {
            RegisterViewsAndServices();

            IB_NogyoView view = Container.Resolve<IB_NogyoView>();
            _regionManager.Regions["B_NogyoMainRegion"].Add(view);

            // The headers are the names B_NogyoViewPresenter selects the tabs by.
            _regionManager.Regions["B_NogyoTabRegion"].Add(new ZoomableLazyView<IB_NogyoPage1>(Container) { Header = "1ページ" });
            _regionManager.Regions["B_NogyoTabRegion"].Add(new ZoomableLazyView<IB_NogyoPage2>(Container) { Header = "2ページ" });
            _regionManager.Regions["B_NogyoTabRegion"].Add(new ZoomableLazyView<IB_NogyoPage3>(Container) { Header = "3ページ" });
            _regionManager.Regions["B_NogyoTabRegion"].Add(new ZoomableLazyView<IB_NogyoPage4>(Container) { Header = "4ページ" });

            Container.Resolve<IB_NogyoViewPresenter>().Initialize(view);
        }

        protected void RegisterViewsAndServices()
        {
            // Pages are container singletons, so the print target prints the pages the tabs show.
            Container.RegisterType<IB_NogyoViewPresenter, B_NogyoViewPresenter>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_NogyoView, B_NogyoView>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_NogyoPage1, B_NogyoPage1>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_NogyoPage2, B_NogyoPage2>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_NogyoPage3, B_NogyoPage3>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_NogyoPage4, B_NogyoPage4>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IB_NougyoPrintTarget, B_NogyoPrintTarget>(new TransientLifetimeManager());
            Container.RegisterType<IPrintTargetFactory, B_NogyoPrintTargetFactory>("B_Nogyo", new TransientLifetimeManager());
        }
    }

    public class B_NogyoPrintTargetFactory : IPrintTargetFactory
    {
        protected IUnityContainer _unityContainer;

        public B_NogyoPrintTargetFactory(IUnityContainer container)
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
                result.Add(new B_NogyoPrintTarget(_unityContainer));
                result.Add(_unityContainer.Resolve<IB_FudosanPrintTarget>());
                return (IPrintTarget)result;
            }
            return new B_NogyoPrintTarget(_unityContainer);
        }
    }

    /// <summary>
    /// 農業所得用青色申告決算書の印刷対象: its four pages in each of the four formats.
    /// </summary>
    public class B_NogyoPrintTarget : IB_NougyoPrintTarget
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

        public B_NogyoPrintTarget(IUnityContainer container)
        {
            _container = container;
            foreach (var shoshiki in _formats)
            {
                _shoshikiList.Add(shoshiki, GetTaishoList(shoshiki));
            }
        }

        public string Description
        {
            get { return "青色申告決算書#農業"; }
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
            yield return new KaikeiPrintTaishoRootItem("青色申告決算書（農業所得用）");
            yield return new KaikeiPrintTaishoItem("1ページ", new IReport[] { _container.Resolve<IB_NogyoPage1>() as B_NogyoPage1 });
            yield return new KaikeiPrintTaishoItem("2ページ", new IReport[] { _container.Resolve<IB_NogyoPage2>() as B_NogyoPage2 });
            yield return new KaikeiPrintTaishoItem("3ページ", new IReport[] { _container.Resolve<IB_NogyoPage3>() as B_NogyoPage3 });
            yield return new KaikeiPrintTaishoItem("4ページ", new IReport[] { _container.Resolve<IB_NogyoPage4>() as B_NogyoPage4 });
        }
    }
}
