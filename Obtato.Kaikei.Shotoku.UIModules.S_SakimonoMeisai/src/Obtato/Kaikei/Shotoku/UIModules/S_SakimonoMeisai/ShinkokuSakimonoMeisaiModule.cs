/*
 * Loads the 先物取引計算明細書 screen into the shell on demand. Initialize first registers the presenter
 * and both views as singletons in the Unity container, so each later Resolve of those interfaces
 * returns one shared instance. It then puts the main view into ShinkokuSakimonoMeisaiMainRegion
 * and a zoomable lazy page-1 view into ShinkokuSakimonoMeisaiSubRegion. Next it hands the main
 * view to the presenter, and finally it loads KakuteiBModule by name. Registration has to come
 * first, because the Resolve calls that follow depend on those mappings.
 */
using System;                                                                                                       //Int32構造体
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;                                                                     //[Module],[ModuleDependency],IModuleクラス
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;                                                                                    //IUnityContainer
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View;                                                      //IShinkokuSakimonoMeisaiView,ShinkokuSakimonoMeisaiView,ShinkokuSakimonoMeisaiViewPresenter
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1;                                                //ISakimonoMeisaiPage1View,SakimonoMeisaiPage1View

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai
{
    /// <summary>
    /// OnDemand = true keeps the module from loading at startup; it is initialised only when an
    /// IModuleManager.LoadModule call requests it.
    /// </summary>
    [Module(OnDemand = true)]                                                                                       //[Module]
    public class ShinkokuSakimonoMeisaiModule : IModule                                                             //IModuleインターフェイス
    {
        private readonly IRegionManager _regionManager;                                                             //Region管理
        /// <summary>
        /// This is the one container that Initialize uses both to register the types and to resolve
        /// them.
        /// </summary>
        public IUnityContainer Container { get; private set; }

        public ShinkokuSakimonoMeisaiModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
        {
            Container = cont;
            _regionManager = regionManager;
        }

        #region Implementation of IModule
        /// <summary>
        /// The steps run in a fixed order: register, resolve the view, fill both regions, then
        /// initialise the presenter with the same view instance that was added to the main region.
        /// </summary>
        public void Initialize()
        {
            //新規登録
            RegisterViewsAndServices();
            //Viewを作成
            var view = Container.Resolve<IShinkokuSakimonoMeisaiView>();
            //[1]所得税申告書(e-taxソフト形式XMLデータインスタンス)を依存関係コンテナから取り出す。
            var data = Container.Resolve<所得税申告書_V2_0>();
            //formに作成したRegionの追加
            _regionManager.Regions["ShinkokuSakimonoMeisaiMainRegion"].Add(view);

            //初期表示はFormを追加
            _regionManager.Regions["ShinkokuSakimonoMeisaiSubRegion"].Add(
                new ZoomableLazyView<SakimonoMeisaiPage1View>(Container)//Form
                );

            //[2]Presenterを依存関係コンテナから取り出す。
            var presenter = Container.Resolve<IShinkokuSakimonoMeisaiViewPresenter>();

            //Viewを割り当てる。
            presenter.Initialize(view);
            // KakuteiBModule loads only after this screen's regions and presenter are set up.
            Container.Resolve<IModuleManager>().LoadModule("KakuteiBModule");
        }

        /// <summary>
        /// 各オブジェクトを新規登録
        /// </summary>
        private void RegisterViewsAndServices()
        {
            //シングルトンで登録
            Container.RegisterType<IShinkokuSakimonoMeisaiViewPresenter, ShinkokuSakimonoMeisaiViewPresenter>(new ContainerControlledLifetimeManager());

            //Viewを依存関係コンテナにシングルトンで登録
            Container.RegisterType<IShinkokuSakimonoMeisaiView, ShinkokuSakimonoMeisaiView>(new ContainerControlledLifetimeManager());
            // Because this is a ContainerControlledLifetimeManager registration, every resolve of
            // ISakimonoMeisaiPage1View in this container returns the same page instance.
            Container.RegisterType<ISakimonoMeisaiPage1View, SakimonoMeisaiPage1View>(new ContainerControlledLifetimeManager());
        }
        #endregion
    }
}
