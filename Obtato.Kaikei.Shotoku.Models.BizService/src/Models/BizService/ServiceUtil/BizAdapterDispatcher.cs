/*
 * Registers named factories in the shared instance container for five adapter interfaces:
 * closing-statement item, account, data output manager, depreciation list and common output
 * manager. Each is later resolved according to the business-office setting. Each Regist method
 * stores lambdas under resource-name strings. The matching Get method passes those same strings to
 * GetAdapterMain or GetAdapterSub in the base class, which reads the setting, picks one name and
 * resolves it. The Main pairs choose among general, agriculture and real estate crossed with blue
 * or white filing, while the Sub pairs choose by blue or white alone. The Get methods register
 * nothing themselves and only resolve names that a Regist method supplies.
 */
using System;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.Properties;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// アダプタディスパッチクラス
    /// </summary>
    /// <remarks>
    /// 事業所設定の申告書区分に応じて同APサービス内で扱うアダプタクラスを選別し
    /// 適切なアダプタインスタンスへ返却を行う
    /// 
    /// ※本クラスでは、同APの処理要請でアダプタクラスの使用を行うサービスクラス
    /// 　上から呼ばれるクラスではない　要注意
    /// </remarks>
    /// <version>Jbr-V1.4.1.0</version>
    public sealed class BizAdapterDispatcher : 
        BizDispatcherBase,
        IBizAdapterDispatcher, 
        System.IDisposable
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BizAdapterDispatcher()
        { }

        #endregion

        /// <summary>
        /// 【決算書】決算書項目指定登録ファクトリ詰め替え処理
        /// </summary>
        public void RegistKessanshoItemAdapterMain()
        {
            // Each registration binds a resource name to a factory lambda. The return kind is
            // therefore fixed when the adapter is registered, not read from the office setting.
            // Blue general and white general share one class and differ only in the kind passed
            // in.
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Ippan>
                (Resources.決算書項目アダプタ_主業青一, () => { return new PsKessanShoItemAdapter_Ippan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Ippan>
                (Resources.決算書項目アダプタ_主業白一, () => { return new PsKessanShoItemAdapter_Ippan(CommonDef.ShinkokuKind.WhiteShotoku); });
            // Agriculture is registered only for blue filing. This matches the base dispatcher,
            // which returns the agriculture name only when the setting is BlueShotoku.
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Nogyo>
                (Resources.決算書項目アダプタ_主業青農, () => { return new PsKessanShoItemAdapter_Nogyo(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Fudosan>
                (Resources.決算書項目アダプタ_主業青不, () => { return new PsKessanShoItemAdapter_Fudosan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Fudosan>
                (Resources.決算書項目アダプタ_主業白不, () => { return new PsKessanShoItemAdapter_Fudosan(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【決算書】決算書項目指定登録ファクトリ兼業詰め替え処理
        /// </summary>
        public void RegistKessanshoItemAdapterSub()
        {
            // Both side-business names are built with the real-estate class, differing only in
            // blue or white kind.
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Fudosan>
                (Resources.決算書項目アダプタ_青兼業, () => { return new PsKessanShoItemAdapter_Fudosan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoItemAdapter, PsKessanShoItemAdapter_Fudosan>
                (Resources.決算書項目アダプタ_白兼業, () => { return new PsKessanShoItemAdapter_Fudosan(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【決算書】決算書項目指定登録ファクトリアダプタ返却処理
        /// </summary>
        public IPsKessanShoItemAdapter GetKessanshoItemAdapterMain()
        {
            // The argument order must follow the base parameters: blue general, white general,
            // blue agriculture, blue real estate, white real estate. Swapping two names would
            // still compile but would resolve the wrong adapter. For example, a blue general
            // setting resolves the first name here.
            return GetAdapterMain<IPsKessanShoItemAdapter>(Resources.決算書項目アダプタ_主業青一, 
                                                           Resources.決算書項目アダプタ_主業白一,
                                                           Resources.決算書項目アダプタ_主業青農,
                                                           Resources.決算書項目アダプタ_主業青不,
                                                           Resources.決算書項目アダプタ_主業白不);
        }

        /// <summary>
        /// 【決算書】決算書項目指定登録ファクトリ兼業アダプタ返却処理
        /// </summary>
        public IPsKessanShoItemAdapter GetKessanshoItemAdapterSub()
        {
            // Only blue versus non-blue decides here. A blue setting resolves the first name and
            // any other kind resolves the second.
            return GetAdapterSub<IPsKessanShoItemAdapter>(Resources.決算書項目アダプタ_青兼業, Resources.決算書項目アダプタ_白兼業);
        }

        /// <summary>
        /// 【決算書】決算書科目指定登録ファクトリ詰め替え処理
        /// </summary>
        public void RegistKessanshoKamokuAdapterMain()
        {
            // Follows the same five-name pattern as the item adapters, but for account adapters,
            // with agriculture again registered for blue only.
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Ippan>
                (Resources.決算書科目アダプタ_主業青一, () => { return new PsKessanShoKamokuAdapter_Ippan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Ippan>
                (Resources.決算書科目アダプタ_主業白一, () => { return new PsKessanShoKamokuAdapter_Ippan(CommonDef.ShinkokuKind.WhiteShotoku); });
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Nogyo>
                (Resources.決算書科目アダプタ_主業青農, () => { return new PsKessanShoKamokuAdapter_Nogyo(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Fudosan>
                (Resources.決算書科目アダプタ_主業青不, () => { return new PsKessanShoKamokuAdapter_Fudosan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Fudosan>
                (Resources.決算書科目アダプタ_主業白不, () => { return new PsKessanShoKamokuAdapter_Fudosan(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【決算書】決算書科目指定登録ファクトリ兼業詰め替え処理
        /// </summary>
        public void RegistKessanshoKamokuAdapterSub()
        {
            // As with the item adapters, the real-estate class serves both side-business names.
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Fudosan>
                (Resources.決算書科目アダプタ_青兼業, () => { return new PsKessanShoKamokuAdapter_Fudosan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoKamokuAdapter, PsKessanShoKamokuAdapter_Fudosan>
                (Resources.決算書科目アダプタ_白兼業, () => { return new PsKessanShoKamokuAdapter_Fudosan(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【決算書】決算書科目指定登録ファクトリアダプタ返却処理
        /// </summary>
        public IPsKessanShoKamokuAdapter GetKessanshoKamokuAdapterMain()
        {
            // The names are passed in the same order as in the registration above, so each setting
            // lands on the factory registered for it.
            return GetAdapterMain<IPsKessanShoKamokuAdapter>(Resources.決算書科目アダプタ_主業青一, 
                                                             Resources.決算書科目アダプタ_主業白一,
                                                             Resources.決算書科目アダプタ_主業青農, 
                                                             Resources.決算書科目アダプタ_主業青不, 
                                                             Resources.決算書科目アダプタ_主業白不);
        }

        /// <summary>
        /// 【決算書】決算書科目指定登録ファクトリ兼業アダプタ返却処理
        /// </summary>
        public IPsKessanShoKamokuAdapter GetKessanshoKamokuAdapterSub()
        {
            // The setting's kind chooses between the blue and white side-business account
            // adapters.
            return GetAdapterSub<IPsKessanShoKamokuAdapter>(Resources.決算書科目アダプタ_青兼業, Resources.決算書科目アダプタ_白兼業);
        }
        
        /// <summary>
        /// 【所得確定】決算書データ出力マネージャ詰め替え処理
        /// </summary>
        public void RegistOutputManagerMain()
        {
            // These register output managers keyed by their own resource names, so they never
            // collide with the adapter names registered above.
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Ippan>
                (Resources.決算書データ出力マネージャー_主業青一, () => { return new PsKessanShoOutputManager_Ippan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Ippan>
                (Resources.決算書データ出力マネージャー_主業白一, () => { return new PsKessanShoOutputManager_Ippan(CommonDef.ShinkokuKind.WhiteShotoku); });
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Nogyo>
                (Resources.決算書データ出力マネージャー_主業青農, () => { return new PsKessanShoOutputManager_Nogyo(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Fudosan>
                (Resources.決算書データ出力マネージャー_主業青不, () => { return new PsKessanShoOutputManager_Fudosan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Fudosan>
                (Resources.決算書データ出力マネージャー_主業白不, () => { return new PsKessanShoOutputManager_Fudosan(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【所得確定】決算書データ出力マネージャ兼業詰め替え処理
        /// </summary>
        public void RegistOutputManagerSub()
        {
            // Side-business output managers again use the real-estate class for both kinds.
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Fudosan>
                (Resources.決算書データ出力マネージャー_青兼業, () => { return new PsKessanShoOutputManager_Fudosan(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoOutputManager, PsKessanShoOutputManager_Fudosan>
                (Resources.決算書データ出力マネージャー_白兼業, () => { return new PsKessanShoOutputManager_Fudosan(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【所得確定】決算書データ出力マネージャアダプタ返却処理
        /// </summary>
        public IPsKessanShoOutputManager GetOutputManagerMain()
        {
            // Dispatches exactly as the item and account Get methods do. An unsupported setting
            // surfaces as NotSupportedException from the base.
            return GetAdapterMain<IPsKessanShoOutputManager>(Resources.決算書データ出力マネージャー_主業青一, 
                                                             Resources.決算書データ出力マネージャー_主業白一,
                                                             Resources.決算書データ出力マネージャー_主業青農,
                                                             Resources.決算書データ出力マネージャー_主業青不,
                                                             Resources.決算書データ出力マネージャー_主業白不);
        }

        /// <summary>
        /// 【決算書】決算書データ出力マネージャ兼業アダプタ返却処理
        /// </summary>
        public IPsKessanShoOutputManager GetOutputManagerSub()
        {
            // A blue setting gets the blue side-business output manager; every other kind gets the
            // white one.
            return GetAdapterSub<IPsKessanShoOutputManager>(Resources.決算書データ出力マネージャー_青兼業, Resources.決算書データ出力マネージャー_白兼業);
        }

        /// <summary>
        /// 【決算書】減価償却アダプタ詰め替え処理
        /// </summary>
        public void RegistGenkaShokyakuAdapterMain()
        {
            // The depreciation adapter is parameterised by statement type, not by return kind, so
            // three main names cover all cases.
            container.RegisterType<IPsGenkaShokyakuListAdapter, PsGenkaShokyakuListAdapter>
                (Resources.減価償却アダプタ名称_主業一般, () => { return new PsGenkaShokyakuListAdapter(KessanshoDef.KessanshoType.Ippan); });
            container.RegisterType<IPsGenkaShokyakuListAdapter, PsGenkaShokyakuListAdapter>
                (Resources.減価償却アダプタ名称_主業農業, () => { return new PsGenkaShokyakuListAdapter(KessanshoDef.KessanshoType.Nogyo); });
            container.RegisterType<IPsGenkaShokyakuListAdapter, PsGenkaShokyakuListAdapter>
                (Resources.減価償却アダプタ名称_主業不動産, () => { return new PsGenkaShokyakuListAdapter(KessanshoDef.KessanshoType.Fudosan); });
        }

        /// <summary>
        /// 【決算書】減価償却アダプタ兼業詰め替え処理
        /// </summary>
        public void RegistGenkaShokyakuAdapterSub()
        {
            // A single side-business name is registered, built with the real-estate statement
            // type.
            container.RegisterType<IPsGenkaShokyakuListAdapter, PsGenkaShokyakuListAdapter>
                (Resources.減価償却アダプタ名称_兼業, () => { return new PsGenkaShokyakuListAdapter(KessanshoDef.KessanshoType.Fudosan); });
        }

        /// <summary>
        /// 【決算書】減価償却アダプタアダプタ返却処理
        /// </summary>
        public IPsGenkaShokyakuListAdapter GetGenkaShokyakuAdapterMain()
        {
            // The general name fills both the blue and white general slots, and the real-estate
            // name fills both real-estate slots. Blue and white therefore resolve the same adapter
            // here. A white agriculture setting that is neither general nor real estate still gets
            // no name and throws in the base.
            return GetAdapterMain<IPsGenkaShokyakuListAdapter>
                                                            (Resources.減価償却アダプタ名称_主業一般,
                                                             Resources.減価償却アダプタ名称_主業一般,
                                                             Resources.減価償却アダプタ名称_主業農業,
                                                             Resources.減価償却アダプタ名称_主業不動産,
                                                             Resources.減価償却アダプタ名称_主業不動産);
        }

        /// <summary>
        /// 【決算書】減価償却アダプタ兼業アダプタ返却処理
        /// </summary>
        public IPsGenkaShokyakuListAdapter GetGenkaShokyakuAdapterSub()
        {
            // Passing the same name twice makes the result independent of blue or white, although
            // the base still resolves the office setting to decide.
            return GetAdapterSub<IPsGenkaShokyakuListAdapter>(Resources.減価償却アダプタ名称_兼業, Resources.減価償却アダプタ名称_兼業);
        }

        /// <summary>
        /// 【共通】共通データ出力マネージャアダプタ詰め替え処理
        /// </summary>
        public void RegistCommonoutputMgr()
        {
            // The common output manager is registered once per return kind, with no split by
            // business type.
            container.RegisterType<IPsKessanShoCommonOutputManager, PsKessanShoCommonOutputManager>
                (Resources.決算書共通データ出力マネージャ_青色, () => { return new PsKessanShoCommonOutputManager(CommonDef.ShinkokuKind.BlueShotoku); });
            container.RegisterType<IPsKessanShoCommonOutputManager, PsKessanShoCommonOutputManager>
                (Resources.決算書共通データ出力マネージャ_白, () => { return new PsKessanShoCommonOutputManager(CommonDef.ShinkokuKind.WhiteShotoku); });
        }

        /// <summary>
        /// 【共通】共通データ出力マネージャアダプタ返却処理
        /// </summary>
        public IPsKessanShoCommonOutputManager GetCommonoutputMgr()
        {
            // Uses the Sub dispatcher because only blue or white matters for this manager, even
            // though it is not specific to side businesses.
            return GetAdapterSub<IPsKessanShoCommonOutputManager>(Resources.決算書共通データ出力マネージャ_青色, Resources.決算書共通データ出力マネージャ_白);
        }

        /// <summary>
        /// Public disposal delegates to the private overload, which releases nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // 本メソッド中で、破棄処理は行わない！
            // Resolveメソッドで解決したインスタンスは
            // コンテナ側で破棄を行うことにした
        }

        /// <summary>
        /// The finalizer reaches the same empty overload, so it has no cleanup to perform either.
        /// </summary>
        ~BizAdapterDispatcher()
        {
            Dispose(false);
        }
    }
}
