/*
 * Fills the singleton instance container with the business logic and adapter types the service
 * uses, logic first, then adapters. Several adapter registrations pick a versioned implementation
 * from KaikeiVersionMgr, so which class a caller gets depends on the version numbers it reports.
 * The logic and adapter dispatchers are each registered, resolved at once and told to add their
 * own keyed registrations, so those keys exist before any of their Get calls. Each logic factory
 * constructs its logic with the same container.
 */
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// モジュールの登録クラス
    /// </summary>
    public static class ModuleRegister
    {
        /// <summary>
        /// 登録メソッド
        /// </summary>
        public static void Regist()
        {
            //ロジックインスタンスの取得の登録
            RegistLogic();

            //アダプタインスタンスの取得の登録
            RegistAdapter();
        }

        /// <summary>
        /// Adapter登録メソッド
        /// </summary>
        private static void RegistAdapter()
        {
            // Adapters go on the same singleton container that RegistLogic already filled.
            IInstanceContainer ic = InstanceContainerSingleton.Container;
            // These adapters have one implementation each and are registered without a factory.
            ic.RegisterType<IFudosanShotokuAdapter, FudosanShotokuAdapter>();
            ic.RegisterType<IKaikeiDataCheckAdapter, KaikeiDataCheckAdapter>();
            ic.RegisterType<IKamokuListAdapter, KamokuListAdapter>();

            //申告書（ｂ）Adapter 
            //　会計たんバージョン判定を追加
            ic.RegisterType<IKsbShinkokushoAdapter, KsbShinkokushoAdapter>(() =>
            {
                // && binds tighter than ||, so this reads as "Major above 25, or Major 25 with
                // Minor at least 1": 25.0 gets KsbShinkokushoAdapter, while 25.1 and 26.0 get the
                // V2 adapter. The check sits inside the factory, so it reads the version whenever
                // the container invokes it.
                if (25 < KaikeiVersionMgr.Major ||
                        25 == KaikeiVersionMgr.Major && 1 <= KaikeiVersionMgr.Minor)
                    return CreateKsbShinkokushoAdapterV2();
                else
                    return new KsbShinkokushoAdapter();
            });

            ic.RegisterType<IPrintInfoAdapter, PrintInfoAdapter>();
            ic.RegisterType<IPsKessanShoTsukibetsuAdapter, PsKessanShoTsukibetsuAdapter>();

            //ユーザー操作ログAdapter
            ic.RegisterType<IUserLogAdapter, UserLogAdapter>(() =>
            {
                // Same shape with 23.1 as the threshold: 23.0 yields UserLogAdapter, while 23.1 or
                // 24.0 yields UserLogAdapter_V2.
                if (23 < KaikeiVersionMgr.Major ||
                        23 == KaikeiVersionMgr.Major && 1 <= KaikeiVersionMgr.Minor)
                    return CreateUserLogAdapterV2();
                else
                    return new UserLogAdapter();
            });

            //e-taxの設定情報Adapter
            ic.RegisterType<IEtaxSetteiAdapter, EtaxSetteiAdapter>();

            //e-taxのステータスAdapter
            ic.RegisterType<IEtaxStatusAdapter, EtaxStatusAdapter>();

            //ヘルプAdapter
            //会計バージョン判定を追加
            if (26 <= KaikeiVersionMgr.Major)
            {
                // This check runs at registration, not inside a factory; below Major 26,
                // IHelpAdapter is not registered at all.
                RegistHelpAdapter();
            }

            //アダプター振り分け登録
            ic.RegisterType<IBizAdapterDispatcher, BizAdapterDispatcher>();
            // The dispatcher is resolved right after its registration so its Regist methods add
            // their keyed adapter registrations now; these calls must stay after the RegisterType
            // line above.
            IBizAdapterDispatcher bad = ic.Resolve<IBizAdapterDispatcher>();

            bad.RegistCommonoutputMgr();
            bad.RegistGenkaShokyakuAdapterMain();
            bad.RegistGenkaShokyakuAdapterSub();
            bad.RegistKessanshoItemAdapterMain();
            bad.RegistKessanshoItemAdapterSub();
            bad.RegistKessanshoKamokuAdapterMain();
            bad.RegistKessanshoKamokuAdapterSub();
            bad.RegistOutputManagerMain();
            bad.RegistOutputManagerSub();

            //事業所設定登録
            // kaikei.exeのメジャーバージョンから使用する
            //　アダプタを決めます
            ic.RegisterType<IJigyoshoSetteiAdapter, JigyoshoSetteiAdapter>(() =>
            {
                // Checks run newest first and the first match returns: 31.0 or 30.2 gives V5,
                // while 30.0 and 30.1 fall through to V4, as does any 29.x.
                if (KaikeiVersionMgr.Major > 30
                    || 30 == KaikeiVersionMgr.Major && KaikeiVersionMgr.Minor >= 2)
                {
                    return CreateJigyoshoSetteiAdapterV5();
                }
                // Below 29, Major above 26 or 26.1 and later gives V3, so 26.1 to 28.x land there.
                // 26.0 and lower go on to a test of KaikeiMajorVersionMgr.Version rather than
                // KaikeiVersionMgr, which picks V2 at 23 or above and the original adapter
                // otherwise.
                if (KaikeiVersionMgr.Major >= 29)
                {
                    return CreateJigyoshoSetteiAdapterV4();
                }
                else if (26 < KaikeiVersionMgr.Major ||
                        26 == KaikeiVersionMgr.Major && 1 <= KaikeiVersionMgr.Minor)
                    return CreateJigyoshoSetteiAdapterV3();
                else if (KaikeiMajorVersionMgr.Version >= 23)
                    return CreateJigyoshoSetteiAdapterV2();
                else
                    return new JigyoshoSetteiAdapter();
            });

            //申告書（ｂ）への値の反映
            //こちらは振り分けがありません
            ic.RegisterType<IDataCtrlAdapter, DataCtrlAdapter>();
        }

        /// <summary>
        /// 申告書(b)へのヘルプ登録
        /// </summary>
        private static void RegistHelpAdapter()
        {
            // Called only from the Major 26 branch of RegistAdapter.
            InstanceContainerSingleton.Container.RegisterType<IHelpAdapter, HelpAdapter>();
        }

        /// <summary>
        /// 事業所設定アダプタ V2 新規生成
        /// </summary>
        /// <returns></returns>
        private static IJigyoshoSetteiAdapter CreateJigyoshoSetteiAdapterV2()
        {
            return new JigyoshoSetteiAdapter_V2();
        }

        /// <summary>
        /// 事業所設定アダプタ V3 新規生成
        /// </summary>
        /// <returns></returns>
        private static IJigyoshoSetteiAdapter CreateJigyoshoSetteiAdapterV3()
        {
            return new JigyoshoSetteiAdapter_V3();
        }

        /// <summary>
        /// 事業所設定アダプタ V4 新規生成
        /// </summary>
        /// <returns></returns>
        private static IJigyoshoSetteiAdapter CreateJigyoshoSetteiAdapterV4()
        {
            return new JigyoshoSetteiAdapter_V4();
        }

        /// <summary>
        /// 事業所設定アダプタ V5 新規生成
        /// </summary>
        /// <returns></returns>
        private static IJigyoshoSetteiAdapter CreateJigyoshoSetteiAdapterV5()
        {
            return new JigyoshoSetteiAdapter_V5();
        }

        /// <summary>
        /// 申告書（ｂ）情報アダプタV2 新規生成
        /// </summary>
        /// <returns></returns>
        private static IKsbShinkokushoAdapter CreateKsbShinkokushoAdapterV2()
        {
            return new KsbShinkokushoAdapter_V2();
        }

        /// <summary>
        /// ユーザー操作ログアダプタV2 新規生成
        /// </summary>
        /// <returns></returns>
        private static IUserLogAdapter CreateUserLogAdapterV2()
        {
            return new UserLogAdapter_V2();
        }


        /// <summary>
        /// Logic登録メソッド
        /// </summary>
        private static void RegistLogic()
        {
            //ロジックファクトリを登録
            IInstanceContainer container = InstanceContainerSingleton.Container;

            // Each logic factory below captures this container, so every created logic is
            // constructed with it.
            container.RegisterType<IBizLogicDispatcher, BizLogicDispatcher>();

            //申告書(B)一括登録・送信ロジック
            container.RegisterType<IShinkokushoB_BulkDataAccessor, ShinkokushoB_BulkDataAccessor>(() =>
            {
                return new ShinkokushoB_BulkDataAccessor(container);
            });

            //加入団体名ロジック
            container.RegisterType<IKanyuDantaiNameLogic, KanyuDantaiNameLogic>(() =>
            {
                return new KanyuDantaiNameLogic(container);
            });

            //申告書Bのサービスロジック
            container.RegisterType<IShinkokuBLogic, ShinkokuBLogic>(() =>
            {
                return new ShinkokuBLogic(container);
            });

            //会計データチェック
            container.RegisterType<IDataCheckLogic, DataCheckLogic>(() =>
            {
                return new DataCheckLogic(container);
            });

            //不動産所得の明細書　ロジック
            container.RegisterType<IFudosanShotokuBizLogic, FudosanShotokuBizLogic>(() =>
            {
                return new FudosanShotokuBizLogic(container);
            });

            //申告（ｂ）の設定連動情報
            container.RegisterType<IShinkokuSetteiLogic, ShinkokuSetteiLogic>(() =>
            {
                return new ShinkokuSetteiLogic(container);
            });

            //月別科目按分ロジック
            container.RegisterType<ITsukibetuKamokuBizLogic, TsukibetuKamokuBizLogic>(() =>
            {
                return new TsukibetuKamokuBizLogic(container);
            });

            //ユーザー操作ログロジック
            container.RegisterType<IUserLogLogic, UserLogLogic>(() =>
            {
                return new UserLogLogic(container);
            });


            //e-Tax設定情報ロジック
            container.RegisterType<IEtaxSetteiLogic, EtaxSetteiLogic>(() =>
            {
                return new EtaxSetteiLogic(container);
            });

            //e-Taxステータスロジック
            container.RegisterType<IEtaxStatusLogic, EtaxStatusLogic>(() =>
            {
                return new EtaxStatusLogic(container);
            });

            //ヘルプロジック
            container.RegisterType<IHelpLogic, HelpLogic>(() =>
            {
                return new HelpLogic(container);
            });

            // The logic dispatcher is resolved once it is registered; its four Regist calls add
            // the keyed 勘定科目 and 決算書 registrations that its Get methods later look up.
            IBizLogicDispatcher bld = container.Resolve<IBizLogicDispatcher>();

            bld.RegistKanjoKamokuLogicMain();
            bld.RegistKanjoKamokuLogicSub();
            bld.RegistKessanshoLogicMain();
            bld.RegistKessanshoLogicSub();

            //事業所設定ロジック
            container.RegisterType<IJigyoshoSetteiLogic, JigyoshoSetteiLogic>(() =>
            {
                // Unlike its adapter, 事業所設定 logic has a single implementation, with no version
                // check.
                return new JigyoshoSetteiLogic(container);
            });

            //申告書(B)への値の反映ロジック
            container.RegisterType<IDataCtrlLogic, DataCtrlLogic>(() =>
            {
                // DataCtrlLogic, like its adapter, has no variant selection.
                return new DataCtrlLogic(container);
            });

        }
    }
}
