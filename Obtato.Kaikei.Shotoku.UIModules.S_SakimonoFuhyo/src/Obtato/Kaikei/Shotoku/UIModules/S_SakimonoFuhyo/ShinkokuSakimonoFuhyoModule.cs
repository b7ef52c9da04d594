/*
 * Registers the futures-trading supplementary form's presenter, main view and first page as one
 * shared instance each in the container. Initialize then places the main view in the main region
 * and a lazily built zoomable page in the sub region. It binds the presenter to that same main
 * view and finally loads KakuteiBModule by name. Registration runs first so that the Resolve calls
 * below find their mappings.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo
{
    /// <summary>
    /// 先物取引に係る付表モジュール
    /// </summary>
    [Module(OnDemand = true)]
    public class ShinkokuSakimonoFuhyoModule : IModule
    {
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// DIコンテナを取得します
        /// </summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// モジュールコンストラクタ
        /// </summary>
        public ShinkokuSakimonoFuhyoModule(IUnityContainer cont,
                                           IEventAggregator ea,
                                           IRegionManager regionManager)
        {
            Container = cont;
            this._regionManager = regionManager;
            this._eventAggregator = ea;
        }

        /// <summary>
        /// 先物取引に係る付表モジュールを初期化します
        /// </summary>
        public void Initialize()
        {
            RegisterViewsAndServices();

            // Because of the ContainerControlledLifetimeManager registration, this is the same
            // instance any later Resolve of IShinkokuSakimonoFuhyoView returns.
            var shinkokuSakimonoFuhyoView = Container.Resolve<IShinkokuSakimonoFuhyoView>();

            // The returned instance is not kept; the call only makes the container build it at
            // this point, before the regions are filled.
            Container.Resolve<所得税申告書_V2_0>();

            this._regionManager.Regions["ShinkokuSakimonoFuhyoMainRegion"].Add(shinkokuSakimonoFuhyoView);

            // The page is not resolved here; the wrapper receives the container and the page
            // interface as its type argument.
            this._regionManager.Regions["ShinkokuSakimonoFuhyoSubRegion"].Add(new ZoomableLazyView<ISakimonoFuhyoPage1View>(this.Container));

            var viewPresenter = Container.Resolve<IShinkokuSakimonoFuhyoViewPresenter>();
            // Binds the shared presenter to the exact view instance just added to the main region.
            viewPresenter.Initialize(shinkokuSakimonoFuhyoView);

            var mm = Container.Resolve<IModuleManager>();
            // The page's input layer uses sliding-board types from the KakuteiB namespace.
            mm.LoadModule("KakuteiBModule");
        }

        /// <summary>
        /// 先物取引に係る付表ビューとサービスを登録します
        /// </summary>
        private void RegisterViewsAndServices()
        {
            // All three registrations are per-container singletons, so the presenter and page that
            // other classes resolve are these same objects.
            Container.RegisterType<IShinkokuSakimonoFuhyoViewPresenter, ShinkokuSakimonoFuhyoViewPresenter>(
                new ContainerControlledLifetimeManager());
            Container.RegisterType<IShinkokuSakimonoFuhyoView, ShinkokuSakimonoFuhyoView>(
                new ContainerControlledLifetimeManager());

            Container.RegisterType<ISakimonoFuhyoPage1View, SakimonoFuhyoPage1View>(
                new ContainerControlledLifetimeManager());
        }
    }

}
