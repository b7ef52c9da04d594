/*
 * Wires the navigation module into the Prism shell at startup. Initialize first calls
 * RegisterViewsAndServices, which registers a shared NaviTransitionModel, a pre-built 操作ナビ
 * instance, the module's message resource dictionary and every navigation and content-board view
 * as a container singleton. Only after that does Initialize resolve and place views. NaviRegion
 * receives the navigation view directly, while NaviContentRegion and ContentBoardRegion receive
 * LazyView wrappers whose factories resolve the matching singleton from the container. Because
 * each type is registered with ContainerControlledLifetimeManager, every resolve of an interface
 * returns the same object, so these views and models are state shared across regions.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.KakuteiB;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Fuhyo;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Fudosan;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Fudosan;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Ippan;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Ippan;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Nogyo;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher;


namespace Obtato.Kaikei.Shotoku.UIModules.Navigation
{
    /// <summary>
    /// OnDemand = false asks the Prism module catalog to load and initialize this module at
    /// application startup, without waiting for an explicit load request.
    /// </summary>
    [Module(OnDemand = false)]
    public class NaviModule : IModule
    {
        /// <summary>
        /// Initialize looks regions up in this manager by name, so the names NaviRegion,
        /// NaviContentRegion and ContentBoardRegion must match the regions the shell defines.
        /// </summary>
        private readonly IRegionManager _regionManager;
        /// <summary>
        /// Registrations made through this container are visible to every later resolve through it,
        /// including the resolves inside the LazyView factories built in Initialize.
        /// </summary>
        public IUnityContainer Container { get; private set; }

        /// <summary>
        /// Both arguments are stored without null checks, so a null argument only fails later,
        /// inside Initialize.
        /// </summary>
        public NaviModule(IUnityContainer container, IRegionManager regionManager)
        {
            this.Container = container;
            this._regionManager = regionManager;
        }

        public void Initialize()
        {
            // Registration must come first, because the Resolve call below and all the lazy
            // factories depend on the type mappings and instances it creates; resolving an
            // unregistered interface would fail.
            this.RegisterViewsAndServices();

            // Unlike the views below, the navigation view is resolved immediately and added as a
            // concrete object, so it and its dependencies are created during module
            // initialization.
            this._regionManager.Regions["NaviRegion"].Add(this.Container.Resolve<INaviView>());
            
            #region 大画面

            // Each LazyView holds a lambda rather than a view, so the container is queried only
            // when the lambda runs. Because the registrations are singletons, repeated runs yield
            // the same instance. The Header string labels each entry, here NaviLauncher for the
            // launcher view.
            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<INaviLauncher>(); }) { Header = "NaviLauncher" });

            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IB_FudosanNavi>(); }) { Header = "B_Fudosan" });
            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IW_FudosanNavi>(); }) { Header = "W_Fudosan" });
            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IB_IppanNavi>(); }) { Header = "B_Ippan" });
            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IW_IppanNavi>(); }) { Header = "W_Ippan" });
            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IB_NogyoNavi>(); }) { Header = "B_Nogyo" });

            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IKakuteiBNavi>(); }) { Header = "KakuteiB" });

            this._regionManager.Regions["NaviContentRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IFuhyoNavi>(); }) { Header = "Fuhyo" });

            #endregion

            #region コンテンツボード

            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IBeforeKessanContent>(); }) { Header = "BeforeKessan" });
            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IShinkokushoSelectContent>(); }) { Header = "ShinkokushoSelect" });
            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IKakuteiBNagareContent>(); }) { Header = "KakuteiBNagare" });
            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IShindanStep1Content>(); }) { Header = "ShindanStep1" });
            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IShindanStep2Content>(); }) { Header = "ShindanStep2" });
            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IShindanStep3Content>(); }) { Header = "ShindanStep3" });
            this._regionManager.Regions["ContentBoardRegion"].Add(
                new LazyView(() => { return this.Container.Resolve<IShindanStep4Content>(); }) { Header = "ShindanStep4" });

            #endregion
        }
        /// <summary>
        /// Nothing is resolved here, only registered, so the order of the registrations among
        /// themselves does not matter, as long as the whole method runs before Initialize resolves
        /// anything.
        /// </summary>
        protected void RegisterViewsAndServices()
        {
            //リージョン間連携用データモデル
            this.Container.RegisterType<NaviTransitionModel, NaviTransitionModel>(new ContainerControlledLifetimeManager());

            // Builds the single 操作ナビ instance and registers it, so any later resolve of that type
            // receives it.
            this.Set操作ナビ();

            //ナビView
            this.Container.RegisterType<INaviView, NaviView>(new ContainerControlledLifetimeManager());

            // Mapping an interface to a class with ContainerControlledLifetimeManager makes the
            // container create each view once, on first resolve, and hand back that same object
            // afterwards. As a result, the LazyView factories never create duplicates.
            this.Container.RegisterType<INaviLauncher, NaviLauncher>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IB_FudosanNavi, B_FudosanNavi>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IW_FudosanNavi, W_FudosanNavi>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IB_IppanNavi, B_IppanNavi>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IW_IppanNavi, W_IppanNavi>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IB_NogyoNavi, B_NogyoNavi>(new ContainerControlledLifetimeManager());

            this.Container.RegisterType<IKakuteiBNavi, KakuteiBNavi>(new ContainerControlledLifetimeManager());

            this.Container.RegisterType<IFuhyoNavi, FuhyoNavi>(new ContainerControlledLifetimeManager());


            // Each of these content-board interfaces must stay registered, because the matching
            // LazyView factory in Initialize resolves it by interface type.
            this.Container.RegisterType<IBeforeKessanContent, BeforeKessanContent>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IShinkokushoSelectContent, ShinkokushoSelectContent>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IKakuteiBNagareContent, KakuteiBNagareContent>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IShindanStep1Content, ShindanStep1Content>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IShindanStep2Content, ShindanStep2Content>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IShindanStep3Content, ShindanStep3Content>(new ContainerControlledLifetimeManager());
            this.Container.RegisterType<IShindanStep4Content, ShindanStep4Content>(new ContainerControlledLifetimeManager());

            //画面用リソースの登録
            var messageResourceDic = Application.LoadComponent(new Uri(Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().ManifestModule.Name) + ";component/Messages.Navi.xaml", UriKind.Relative)) as ResourceDictionary;
            // The relative pack URI is built from the assembly's module file name without its
            // extension; for example, a module named X.dll yields X;component/Messages.Navi.xaml.
            // The as cast yields null when the loaded root is not a ResourceDictionary, and that
            // null would then be registered under the name NavigationMessages.
            this.Container.RegisterInstance<ResourceDictionary>("NavigationMessages", messageResourceDic);

        }

        /// <summary>
        /// For each of four steps under _B表ナビ, builds two dictionaries, 申告診断.回答リスト and
        /// 入力チェックリスト.チェックリスト, keyed by the same item strings. Keys use the default ordinal string
        /// equality, so lookups elsewhere must use exactly these strings, full-width parentheses
        /// included.
        /// </summary>
        private void Set操作ナビ()
        {
            Data.操作ナビ navi = new Data.操作ナビ();

            navi._B表ナビ = new Data.操作ナビ.B表ナビ();
            navi._B表ナビ.ステップ1 = new Data.操作ナビ.申告ステップ();
            navi._B表ナビ.ステップ1.申告診断 = new Data.操作ナビ.申告診断();
            // Both dictionaries of a step must exist before the loop runs, because the loop adds
            // to them directly.
            navi._B表ナビ.ステップ1.申告診断.回答リスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.回答>();
            navi._B表ナビ.ステップ1.入力チェックリスト = new Data.操作ナビ.入力チェックリスト();
            navi._B表ナビ.ステップ1.入力チェックリスト.チェックリスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.入力チェック>();
            // Step 1 receives these 14 items. Dictionary.Add throws on a repeated key, so each
            // string may appear only once within a step's array.
            foreach (var part in new string[]{   
                            "事業（営業等）所得",
                            "事業（農業）所得",
                            "特例適用条文",
                            "不動産所得",
                            "事業専従者",
                            "配偶者・親族・事業専従者のうち別居の者の氏名・住所",
                            "利子所得",
                            "配当所得",
                            "給与所得",
                            "雑所得（公的年金等）",
                            "雑所得（業務）",
                            "雑所得（その他）",
                            "総合課税の譲渡所得",
                            "一時所得"	
                        })
            {
                // Every answer starts with 回答状態 set to false. Each item gets its own 回答 and 入力チェック
                // object, so changing one entry never affects another.
                navi._B表ナビ.ステップ1.申告診断.回答リスト.Add(part, new Data.操作ナビ.回答() { 回答状態 = false });
                navi._B表ナビ.ステップ1.入力チェックリスト.チェックリスト.Add(part, new Data.操作ナビ.入力チェック());
            }
            // Step 2 repeats the same construction with its own fresh dictionaries, this time with
            // 15 items.
            navi._B表ナビ.ステップ2 = new Data.操作ナビ.申告ステップ();
            navi._B表ナビ.ステップ2.申告診断 = new Data.操作ナビ.申告診断();
            navi._B表ナビ.ステップ2.申告診断.回答リスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.回答>();
            navi._B表ナビ.ステップ2.入力チェックリスト = new Data.操作ナビ.入力チェックリスト();
            navi._B表ナビ.ステップ2.入力チェックリスト.チェックリスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.入力チェック>();
            foreach (var part in new string[]{   
                            "雑損控除",
                            "医療費控除",
                            "社会保険料控除",
                            "小規模企業共済等掛金控除",
                            "生命保険料控除",
                            "地震保険料控除",
                            "寄附金控除",
                            "寡婦控除",
                            "ひとり親控除",
                            "勤労学生控除",
                            "障害者控除",
                            "配偶者控除",
                            "配偶者特別控除",
                            "扶養控除",
                            "所得控除の記入省略"
                        })
            {
                navi._B表ナビ.ステップ2.申告診断.回答リスト.Add(part, new Data.操作ナビ.回答() { 回答状態 = false });
                navi._B表ナビ.ステップ2.入力チェックリスト.チェックリスト.Add(part, new Data.操作ナビ.入力チェック());
            }

            // Step 3 follows the same pattern with 9 items.
            navi._B表ナビ.ステップ3 = new Data.操作ナビ.申告ステップ();
            navi._B表ナビ.ステップ3.申告診断 = new Data.操作ナビ.申告診断();
            navi._B表ナビ.ステップ3.申告診断.回答リスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.回答>();
            navi._B表ナビ.ステップ3.入力チェックリスト = new Data.操作ナビ.入力チェックリスト();
            navi._B表ナビ.ステップ3.入力チェックリスト.チェックリスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.入力チェック>();
            foreach (var part in new string[]{   
                            "（特定増改築等）住宅借入金等特別控除",
                            "住宅耐震改修特別控除",
                            "住宅特定改修特別控除",
                            "認定長期優良住宅新築等特別税額控除",
                            "災害減免額",
                            "定額減税",
                            "外国税額控除等",
                            "分配時調整外国税相当額控除",
                            "予定納税額"
                        })
            {
                navi._B表ナビ.ステップ3.申告診断.回答リスト.Add(part, new Data.操作ナビ.回答() { 回答状態 = false });
                navi._B表ナビ.ステップ3.入力チェックリスト.チェックリスト.Add(part, new Data.操作ナビ.入力チェック());
            }

            // Step 4 follows the same pattern with 16 items. Across the four steps, each
            // dictionary family therefore holds 14 + 15 + 9 + 16 = 54 keys.
            navi._B表ナビ.ステップ4 = new Data.操作ナビ.申告ステップ();
            navi._B表ナビ.ステップ4.申告診断 = new Data.操作ナビ.申告診断();
            navi._B表ナビ.ステップ4.申告診断.回答リスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.回答>();
            navi._B表ナビ.ステップ4.入力チェックリスト = new Data.操作ナビ.入力チェックリスト();
            navi._B表ナビ.ステップ4.入力チェックリスト.チェックリスト = new System.Collections.Generic.Dictionary<string, Data.操作ナビ.入力チェック>();
            foreach (var part in new string[]{   
                            "未納付の源泉徴収税額",
                            "本年分で差し引く繰越損失額",
                            "臨時所得金額",
                            "延納の届出",
                            "給与公的年金等以外の所得に係る住民税の徴収方法",
                            "所得税で控除対象配偶者などとした専従者",
                            "非上場株式の少額配当等",
                            "非居住者の特例",
                            "配当割額控除額",
                            "株式等譲渡所得割額控除額",
                            "寄附金税額控除",
                            "非課税所得など",
                            "事業用資産の譲渡損失など",
                            "前年中の開（廃）業",
                            "他都道府県の事務所等",
                            "退職所得のある配偶者親族"
                        })
            {
                navi._B表ナビ.ステップ4.申告診断.回答リスト.Add(part, new Data.操作ナビ.回答() { 回答状態 = false });
                navi._B表ナビ.ステップ4.入力チェックリスト.チェックリスト.Add(part, new Data.操作ナビ.入力チェック());
            }

            // Registering the instance with ContainerControlledLifetimeManager makes the container
            // hold this object. Every resolve of 操作ナビ then returns this same populated graph, so a
            // change made through one consumer is seen by all the others.
            this.Container.RegisterInstance<Obtato.Kaikei.Shotoku.Data.操作ナビ>(navi, new ContainerControlledLifetimeManager());
        }

    }
}
