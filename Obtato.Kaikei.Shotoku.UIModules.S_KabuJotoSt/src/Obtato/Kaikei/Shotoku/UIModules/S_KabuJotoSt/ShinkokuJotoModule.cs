/*
 * Sets up the stock-transfer return screen when the module is loaded on demand. It registers the
 * main view, its presenter and both page views, then places the main view in the main region and
 * two lazily built page tabs in the tab region. It then hands the view to the presenter and loads
 * KakuteiBModule. Registration has to run first, because every Resolve call below depends on those
 * mappings.
 */
using System.Windows;

using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Composite.Events;

using System.ComponentModel;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

#region "ShinkokuJotoModule"

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt
{
    /// <summary>
    /// 株式等の譲渡所得等の申告書のModuleClassです。
    /// </summary>
    [Module(OnDemand = true)]
   public class ShinkokuJotoModule : IModule
    {
        /// <summary>
        /// Kept from construction so that Initialize can reach the named regions.
        /// </summary>
        private readonly IRegionManager _regionManager;

        private readonly IEventAggregator _eventAggregator;

        #region コンストラクタ

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="cont"></param>
       public ShinkokuJotoModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
       {
           //UnityContainerを設定します
           this.Container = cont;
           this._regionManager = regionManager;
           this._eventAggregator = ea;

       }
        #endregion


        /// <summary>
        /// Set once by the constructor; Initialize uses it both to register types and to resolve
        /// them.
        /// </summary>
        public IUnityContainer Container { get; private set; }

        #region IModule メンバ

        /// <summary>
        /// Moduleを初期化します
        /// </summary>
        public void Initialize()
        {
            //Viewの登録
            this.RegisterViewsAndServices();

            //ViewをCompositeに登録
            var view = this.Container.Resolve<S_KabuJotoSt.View.IShinkokuJotoView>();
            // The view is registered as a singleton, so this is the same instance that is later
            // passed to the presenter.
            this._regionManager.Regions["ShinkokuJotoMainRegion"].Add(view);

            //SubViewの登録

            _regionManager.Regions["ShinkokuJotoTabRegion"].Add(new ZoomableLazyView<IJotoPage1View>(this.Container) { Header = "1面" });
            // The tabs are added in this order, so "1面" comes before "2面". These header strings
            // are the values that the view's SelectTabItem matches against.
            _regionManager.Regions["ShinkokuJotoTabRegion"].Add(new ZoomableLazyView<IJotoPage2View>(this.Container) { Header = "2面" });

            var presenter = this.Container.Resolve<S_KabuJotoSt.View.IShinkokuJotoViewPresenter>();
            // Binds the singleton presenter to the view that is already in the region, so later
            // resolves of the presenter get this initialised instance.
            presenter.Initialize(view);

            // Runs last, after this module's views are in place.
            this.Container.Resolve<IModuleManager>().LoadModule("KakuteiBModule");

        }
       #endregion

        #region 処理メソッド

        /// <summary>
        /// View及びサービスを登録します。
        /// </summary>
       private void RegisterViewsAndServices()
       {
           // 画面登録処理

           this.Container.RegisterType<S_KabuJotoSt.View.IShinkokuJotoViewPresenter, S_KabuJotoSt.View.ShinkokuJotoViewPresenter>(
              new ContainerControlledLifetimeManager());

           // ContainerControlledLifetimeManager gives one instance per container, so every Resolve
           // of these interfaces, including those in the presenter, returns the same object.
           this.Container.RegisterType<S_KabuJotoSt.View.IShinkokuJotoView, S_KabuJotoSt.View.ShinkokuJotoView>(
            new ContainerControlledLifetimeManager());

           this.Container.RegisterType<S_KabuJotoSt.View.Page1.IJotoPage1View, S_KabuJotoSt.View.Page1.JotoPage1View>(
              new ContainerControlledLifetimeManager());
           
           this.Container.RegisterType<S_KabuJotoSt.View.Page2.IJotoPage2View, S_KabuJotoSt.View.Page2.JotoPage2View>(
              new ContainerControlledLifetimeManager());
       }

        #endregion
    }
}
#endregion
