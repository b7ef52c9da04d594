/*
 * Sets up the on-demand 確定申告書B module. It maps the module's main view, presenter, page,
 * sliding-board and print interfaces to concrete types in the Unity container. It then places the
 * main view in one region and five form pages as tabs in another, and hands the main view to its
 * presenter. Initialize drives all of this and must register types first, because every later
 * Resolve depends on those mappings. The main view, its presenter and the pages are container-wide
 * singletons, while sliding boards and print objects are built anew on each resolve.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB
{
    using View;
    using View.Page1;
    using View.Page2;
    using View.Page3;
    using View.Page4_1;
    using View.Page4_2;
    using View.SlidingBoard.JishinhokenryoKojoSlidingBoard;
    using View.SlidingBoard.BunriKazeiJoutoShotokuKingaku;
    using View.SlidingBoard.BunriKazeiHaitouShotokuSlidingBoard;
    using View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard;
    using View.SlidingBoard.EnnouTodokedeSlidingBoard;
    using View.SlidingBoard.FudosanShotokuKingakuSlidingBoard;
    using View.SlidingBoard.HaitouSlidingBoard;
    using View.SlidingBoard.HaitouShotokuSlidingBoard;
    using View.SlidingBoard.HonninGaitouJikou;
    using View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard;
    using View.SlidingBoard.IryouhiKojoSlidingBoard;
    using View.SlidingBoard.KampukinUketoriBasho;
    using View.SlidingBoard.KihukinKojoSlidingBoard;
    using View.SlidingBoard.KyuyoShotokuSlidingBoard;
    using View.SlidingBoard.SaigaiGenmenSlidingBoard;
    using View.SlidingBoard.SanrinShotokuKingakuSlidingBoard;
    using View.SlidingBoard.SengyoSenjuSlidingBoard;
    using View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard;
    using View.SlidingBoard.ShotokuUchiwakeSlidingBoard;
    using View.SlidingBoard.TaishokuShotokuHaigusha;
    using View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard;
    using View.SlidingBoard.ZatsuShotokuSlidingBoard;
    using View.SlidingBoard.ZatsusonKojoSlidingBoard;
    using View.SlidingBoard.JotoIchijiShotoku;
    using View.SlidingBoard.SeimeihokenryoKojoSlidingBoard;
    using View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard;

    /// <summary>
    /// 確定申告書B モジュール クラス
    /// </summary>
    [Module(OnDemand = true)]
    public class KakuteiBModule : IModule
    {
        /// <summary>
        /// Used in Initialize to look up both regions by name; assigned once in the constructor.
        /// </summary>
        IRegionManager _regionManager;
        IEventAggregator _eventAggregator;
        /// <summary>
        /// The getter is public and the setter private, so this is assigned only in the
        /// constructor. Every registration below goes into this same container, and the tab views
        /// in Initialize receive it.
        /// </summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cont">DIコンテナ</param>
        /// <param name="ea">イベント集約</param>
        /// <param name="regionManager">リージョンマネージャ</param>
        public KakuteiBModule(IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager)
        {
            // No argument is null-checked. A null container or region manager is stored as is and
            // only fails on first use inside Initialize.
            this.Container = cont;
            this._regionManager = regionManager;
            this._eventAggregator = ea;
        }

        /// <summary>
        /// 初期設定を行う
        /// </summary>
        public void Initialize()
        {
            // Must run before any Resolve below. IKakuteiBView, IKakuteiBViewPresenter and the
            // page types are interfaces, so Unity cannot build them until the mappings made here
            // exist.
            RegisterViewsAndServices();

            // リージョン構築
            var kakuteiBView = Container.Resolve<IKakuteiBView>();
            // Regions are looked up by string, so a region named KakuteiBMainRegion must already
            // be known to the region manager when this runs. The same holds for KakuteiBTabRegion
            // below.
            _regionManager.Regions["KakuteiBMainRegion"].Add(kakuteiBView);

            // 第一表～第四表(二)
            _regionManager.Regions["KakuteiBTabRegion"].Add(new ZoomableLazyView<IKakuteiBPage1>(Container) { Header = "第一表" });
            // Each tab is given a page interface plus the container, not a page instance. Because
            // the pages are registered as singletons, every resolution of, say, IKakuteiBPage2
            // from this container yields the same KakuteiBPage2. Tabs are added in form order, 第一表
            // through 第四表(二).
            _regionManager.Regions["KakuteiBTabRegion"].Add(new ZoomableLazyView<IKakuteiBPage2>(Container) { Header = "第二表" });
            _regionManager.Regions["KakuteiBTabRegion"].Add(new ZoomableLazyView<IKakuteiBPage3>(Container) { Header = "第三表" });
            _regionManager.Regions["KakuteiBTabRegion"].Add(new ZoomableLazyView<IKakuteiBPage4_1>(Container) { Header = "第四表(一)" });
            _regionManager.Regions["KakuteiBTabRegion"].Add(new ZoomableLazyView<IKakuteiBPage4_2>(Container) { Header = "第四表(二)" });

            // ビューの初期設定
            var viewPresenter = Container.Resolve<IKakuteiBViewPresenter>();
            // Runs last so the presenter gets the exact view instance already placed in
            // KakuteiBMainRegion. Since both are singletons, resolving them again from this
            // container returns these same objects.
            viewPresenter.Initialize(kakuteiBView);
        }

        /// <summary>
        /// ビュー、サービスを登録する
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            // ContainerControlledLifetimeManager makes the container hold one instance per mapping
            // for its own lifetime. The main view, its presenter and the five pages therefore keep
            // their state across repeated resolutions.
            Container.RegisterType<IKakuteiBViewPresenter, KakuteiBViewPresenter>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IKakuteiBView, KakuteiBView>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IKakuteiBPage1, KakuteiBPage1>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IKakuteiBPage2, KakuteiBPage2>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IKakuteiBPage3, KakuteiBPage3>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IKakuteiBPage4_1, KakuteiBPage4_1>(new ContainerControlledLifetimeManager());
            // These five page mappings are what the tab views added in Initialize depend on.
            // Removing one leaves its tab with an interface Unity cannot construct.
            Container.RegisterType<IKakuteiBPage4_2, KakuteiBPage4_2>(new ContainerControlledLifetimeManager());
            // 摺動ボード
            Container.RegisterType<IFudosanShotokuKingakuView, FudosanShotokuKingakuSlidingBoard>();
            // No lifetime manager is passed, so Unity's default transient lifetime applies. Each
            // Resolve of a sliding-board view or presenter interface builds a new object.
            // Registrations come in pairs: a view interface, then its presenter interface.
            Container.RegisterType<IFudosanShotokuKingakuPresenter, FudosanShotokuKingakuPresenter>();
            Container.RegisterType<IHaitouShotokuView, HaitouShotokuSlidingBoard>();
            Container.RegisterType<IHaitouShotokuPresenter, HaitouShotokuPresenter>();
            Container.RegisterType<IKyuyoShotokuView, KyuyoShotokuSlidingBoard>();
            Container.RegisterType<IKyuyoShotokuPresenter, KyuyoShotokuPresenter>();
            Container.RegisterType<IZatsuShotokuView, ZatsuShotokuSlidingBoard>();
            Container.RegisterType<IZatsuShotokuPresenter, ZatsuShotokuPresenter>();
            // Here, and for KampukinUketoriBasho and TaishokuShotokuHaigusha further down, the
            // interface name itself ends in SlidingBoard. It is registered the same transient way
            // as the others.
            Container.RegisterType<IJotoIchijiShotokuSlidingBoard, JotoIchijiShotokuSlidingBoard>();
            Container.RegisterType<IJotoIchijiShotokuPresenter, JotoIchijiShotokuPresenter>();
            Container.RegisterType<IZatsusonKojoView, ZatsusonKojoSlidingBoard>();
            Container.RegisterType<IZatsusonKojoPresenter, ZatsusonKojoPresenter>();
            Container.RegisterType<IShakaihokenryoShokiboKigyoKojoView, ShakaihokenryoShokiboKigyoKojoSlidingBoard>();
            Container.RegisterType<IShakaihokenryoShokiboKigyoKojoPresenter, ShakaihokenryoShokiboKigyoKojoPresenter>();
            Container.RegisterType<ISeimeihokenryoKojoView, SeimeihokenryoKojoSlidingBoard>();
            Container.RegisterType<ISeimeihokenryoKojoPresenter, SeimeihokenryoKojoPresenter>();
            Container.RegisterType<IJishinhokenryoKojoView, JishinhokenryoKojoSlidingBoard>();
            Container.RegisterType<IJishinhokenryoKojoPresenter, JishinhokenryoKojoPresenter>();
            Container.RegisterType<IHonninGaitouJikouView, HonninGaitouJikouSlidingBoard>();
            Container.RegisterType<IHonninGaitouJikouPresenter, HonninGaitouJikouPresenter>();
            Container.RegisterType<IKihukinKojoView, KihukinKojoSlidingBoard>();
            Container.RegisterType<IKihukinKojoPresenter, KihukinKojoPresenter>();
            Container.RegisterType<ISaigaiGenmenView, SaigaiGenmenSlidingBoard>();
            Container.RegisterType<ISaigaiGenmenPresenter, SaigaiGenmenPresenter>();
            Container.RegisterType<IGaikokuZeigakuKojoView, GaikokuZeigakuKojoSlidingBoard>();
            Container.RegisterType<IGaikokuZeigakuKojoPresenter, GaikokuZeigakuKojoPresenter>();
            Container.RegisterType<ISengyoSenjuView, SengyoSenjuSlidingBoard>();
            Container.RegisterType<ISengyoSenjuPresenter, SengyoSenjuPresenter>();
            Container.RegisterType<IEnnouTodokedeView, EnnouTodokedeSlidingBoard>();
            Container.RegisterType<IEnnouTodokedePresenter, EnnouTodokedePresenter>();
            Container.RegisterType<IHaitouView, HaitouSlidingBoard>();
            Container.RegisterType<IHaitouPresenter, HaitouPresenter>();
            // ShotokuUchiwake maps to a type named ShotokuUchiwakeView rather than a SlidingBoard
            // class. BunriKazeiJoutoShotokuKingaku and Iryouhi below do the same, with identical
            // transient registration.
            Container.RegisterType<IShotokuUchiwakeView, ShotokuUchiwakeView>();
            Container.RegisterType<IShotokuUchiwakePresenter, ShotokuUchiwakePresenter>();
            Container.RegisterType<ISanrinShotokuKingakuView, SanrinShotokuKingakuSlidingBoard>();
            Container.RegisterType<ISanrinShotokuKingakuPresenter, SanrinShotokuKingakuPresenter>();
            Container.RegisterType<ITaishokuShotokuKingakuView, TaishokuShotokuKingakuSlidingBoard>();
            Container.RegisterType<ITaishokuShotokuKingakuPresenter, TaishokuShotokuKingakuPresenter>();
            Container.RegisterType<IBunriKazeiJoutoShotokuKingakuView, BunriKazeiJoutoShotokuKingakuView>();
            Container.RegisterType<IBunriKazeiJoutoShotokuKingakuPresenter, BunriKazeiJoutoShotokuKingakuPresenter>();
            Container.RegisterType<IBunriKazeiHaitouShotokuView, BunriKazeiHaitouShotokuSlidingBoard>();
            Container.RegisterType<IBunriKazeiHaitouShotokuPresenter, BunriKazeiHaitouShotokuPresenter>();
            Container.RegisterType<IBunriKazeiSakimonoShotokuView, BunriKazeiSakimonoShotokuSlidingBoard>();
            Container.RegisterType<IBunriKazeiSakimonoShotokuPresenter, BunriKazeiSakimonoShotokuPresenter>();
            Container.RegisterType<IIryouhiKojoView, IryouhiKojoView>();
            Container.RegisterType<IIryouhiKojoPresenter, IryouhiKojoPresenter>();
            Container.RegisterType<IHonnenKurikoshiSonshitsuView, HonnenKurikoshiSonshitsuSlidingBoard>();
            Container.RegisterType<IHonnenKurikoshiSonshitsuPresenter, HonnenKurikoshiSonshitsuPresenter>();
            Container.RegisterType<IKampukinUketoriBashoSlidingBoard, KampukinUketoriBashoSlidingBoard>();
            Container.RegisterType<IKampukinUketoriBashoPresenter, KampukinUketoriBashoPresenter>();
            Container.RegisterType<ITaishokuShotokuHaigushaSlidingBoard, TaishokuShotokuHaigushaSlidingBoard>();
            Container.RegisterType<ITaishokuShotokuHaigushaPresenter, TaishokuShotokuHaigushaPresenter>();
            // 印刷
            Container.RegisterType<Interface.IKakuteiBPrintTarget, KakuteiBPrintTarget>(new TransientLifetimeManager());
            // IKakuteiBPrintTarget above is registered unnamed, whereas IPrintTargetFactory gets
            // ten named registrations here, all mapped to KakuteiBPrintTargetFactory. The name
            // given to Resolve picks the registration, and TransientLifetimeManager makes each
            // resolve create a new factory. No unnamed mapping for IPrintTargetFactory is made in
            // this module.
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("KakuteiB", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuIryouhi", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuShotoku", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuJoto", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuJotoTokutei", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuJotoShotoku", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuFuhyo", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuFuhyoTokutei", new TransientLifetimeManager());
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuSakimonoMeisai", new TransientLifetimeManager());
            // In Unity, registering an existing name again for IPrintTargetFactory replaces that
            // mapping. Each print name therefore has to stay unique if it is to keep resolving to
            // this factory.
            Container.RegisterType<Interface.IPrintTargetFactory, KakuteiBPrintTargetFactory>("ShinkokuSakimonoFuhyo", new TransientLifetimeManager());
        }
    }
}
