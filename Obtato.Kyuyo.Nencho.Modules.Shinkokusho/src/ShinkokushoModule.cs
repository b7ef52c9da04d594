/*
 * Sets up the declaration-form screen as a Prism module: the container and region manager are
 * injected, then Initialize registers each view and presenter as a container singleton in Unity
 * before resolving three views into named regions. Registration has to come first, because
 * resolving an interface with no mapping fails in Unity.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoView;

namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame
{
    /// <summary>
    /// 申告書画面モジュール
    /// </summary>
    public class ShinkokushoModule : IModule
    {
        // ===========================================================================
		// 変数

        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;


        // ===========================================================================
        // 関数

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShinkokushoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // Must run before the Resolve calls below, or the view interfaces have no concrete
            // type to build.
            RegisterPresentersAndViews();

            // The string keys have to match the region names exactly.
            _regionManager.Regions["ShinkokushoFrameRegion"].Add(_container.Resolve<IShinkokushoView>());
            _regionManager.Regions["ShinkokushoToolBarRegion"].Add(_container.Resolve<IShinkokushoToolBarView>());
            // The report area starts out with the employee-not-selected view.
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IEmployeeNotSelectedView>());
		}

        /// <summary>
		/// 各Presenter, Viewを登録します
		/// </summary>
		protected void RegisterPresentersAndViews()
        {
            // ContainerControlledLifetimeManager makes every resolve return one shared instance,
            // so the view added to a region is the same object other resolvers get.
            _container.RegisterType<IShinkokushoView, ShinkokushoView.ShinkokushoView>(new ContainerControlledLifetimeManager());
            // Mapping a concrete type to itself only serves to give it singleton lifetime.
            _container.RegisterType<ShinkokushoPresenter, ShinkokushoPresenter>(new ContainerControlledLifetimeManager());

            _container.RegisterType<IShinkokushoToolBarView, ShinkokushoToolBarView.ShinkokushoToolBarView>(new ContainerControlledLifetimeManager());
            _container.RegisterType<ShinkokushoToolBarPresenter, ShinkokushoToolBarPresenter>(new ContainerControlledLifetimeManager());

            // Order within this method does not matter, since nothing is built until resolved.
            _container.RegisterType<EmployeeNotSelectedPresenter, EmployeeNotSelectedPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IEmployeeNotSelectedView, EmployeeNotSelectedView>(new ContainerControlledLifetimeManager());
        }
    }
}
