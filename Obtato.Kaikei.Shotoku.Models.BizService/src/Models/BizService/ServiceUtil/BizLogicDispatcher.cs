/*
 * Registers keyed factories for the 勘定科目 and 決算書 service logic variants on the container inherited
 * from BizDispatcherBase. Later it hands back the matching variant through that base's
 * GetAdapterMain and GetAdapterSub. Each Regist method must run before its matching Get method,
 * because a Get method only passes resource keys and relies on those keys already being
 * registered; ModuleRegister.RegistLogic calls all four Regist methods right after resolving the
 * dispatcher. Every factory captures the dispatcher's container field, so each created logic is
 * constructed with it. Main and sub use separate keys, even where 決算書 main and sub map to the same
 * classes.
 */
using System;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.Properties;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// ロジック振り分け
    /// </summary>
    public class BizLogicDispatcher : BizDispatcherBase, IBizLogicDispatcher, IDisposable
    {
        //--------------------------------------------------------------
        //--メソッド
        //--------------------------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BizLogicDispatcher() : base()
        {
        }

        /// <summary>
        /// 勘定科目サービスロジック（主）登録
        /// </summary>
        public void RegistKanjoKamokuLogicMain()
        {
            //勘定科目サービスロジック（一般）
            container.RegisterType<IKanjoKamokuLogic, KanjoKamokuLogic_Ippan>(
                Properties.Resources.勘定科目サービスロジック_主業一般,
                () => new KanjoKamokuLogic_Ippan(container));

            //勘定科目サービスロジック（農業）
            container.RegisterType<IKanjoKamokuLogic, KanjoKamokuLogic_Nogyo>(
                Properties.Resources.勘定科目サービスロジック_主業農業,
                () => new KanjoKamokuLogic_Nogyo(container));

            //勘定科目サービスロジック（不動産）
            container.RegisterType<IKanjoKamokuLogic, KanjoKamokuLogic_Fudosan>(
                Properties.Resources.勘定科目サービスロジック_主業不動産,
                () => new KanjoKamokuLogic_Fudosan(container));
        }

        /// <summary>
        /// 勘定科目サービスロジック（兼）登録
        /// </summary>
        public void RegistKanjoKamokuLogicSub()
        {
            // The sub side has a single 勘定科目 variant, so only one key is registered here, and
            // GetKanjoKamokuLogicSub passes that same key in both of its slots.
            container.RegisterType<IKanjoKamokuLogic, KanjoKamokuLogic_FudosanKengyo>(
                Properties.Resources.勘定科目サービスロジック_兼業,
                () => new KanjoKamokuLogic_FudosanKengyo(container));
        }

        /// <summary>
        /// 勘定科目サービスロジック（主）取得
        /// </summary>
        public IKanjoKamokuLogic GetKanjoKamokuLogicMain()
        {
            // The five keys are in the same slot order that GetKessanshoLogicMain uses for its 青一,
            // 白一, 青農, 青不 and 白不 keys. Here the first two arguments are the same 一般 key and the
            // last two the same 不動産 key, so whichever of a pair the base picks, the same
            // registration is resolved; the 農業 key appears once.
            return GetAdapterMain<IKanjoKamokuLogic>(
                Properties.Resources.勘定科目サービスロジック_主業一般,
                Properties.Resources.勘定科目サービスロジック_主業一般,
                Properties.Resources.勘定科目サービスロジック_主業農業,
                Properties.Resources.勘定科目サービスロジック_主業不動産,
                Properties.Resources.勘定科目サービスロジック_主業不動産);
        }

        /// <summary>
        /// 勘定科目サービスロジック（兼）取得
        /// </summary>
        public IKanjoKamokuLogic GetKanjoKamokuLogicSub()
        {
            // Both slots take the single 兼業 key, so GetAdapterSub yields
            // KanjoKamokuLogic_FudosanKengyo whichever slot it picks.
            return GetAdapterSub<IKanjoKamokuLogic>(
                Properties.Resources.勘定科目サービスロジック_兼業,
                Properties.Resources.勘定科目サービスロジック_兼業);
        }

        /// <summary>
        /// 決算書サービスロジック（主）登録
        /// </summary>
        public void RegistKessanshoLogicMain()
        {
            //決算書サービスロジック（青色・一般）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_BIppan>(
                Properties.Resources.決算書サービスロジック_主業青一,
                () => new KessanshoLogic_BIppan(container));

            //決算書サービスロジック（白色・一般）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_WIppan>(
                Properties.Resources.決算書サービスロジック_主業白一,
                () => new KessanshoLogic_WIppan(container));

            //決算書サービスロジック（青色・農業）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_BNogyo>(
                Properties.Resources.決算書サービスロジック_主業青農,
                () => new KessanshoLogic_BNogyo(container));

            //決算書サービスロジック（青色・不動産）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_BFudosan>(
                Properties.Resources.決算書サービスロジック_主業青不,
                () => new KessanshoLogic_BFudosan(container));

            //決算書サービスロジック（白色・不動産）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_WFudosan>(
                Properties.Resources.決算書サービスロジック_主業白不,
                () => new KessanshoLogic_WFudosan(container));
        }

        /// <summary>
        /// 決算書サービスロジック（兼）登録
        ///  ※主の状態にかかわらず、兼の処理は不動産用のロジックのみ
        /// </summary>
        public void RegistKessanshoLogicSub()
        {
            //決算書サービスロジック（青色・不動産）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_BFudosan>(
                Properties.Resources.決算書サービスロジック_青兼業,
                () => new KessanshoLogic_BFudosan(container));

            //決算書サービスロジック（白色・不動産）
            container.RegisterType<IKessanshoLogic, KessanshoLogic_WFudosan>(
                Properties.Resources.決算書サービスロジック_白兼業,
                () => new KessanshoLogic_WFudosan(container));
        }

        /// <summary>
        /// 決算書サービスロジック（主）取得
        /// </summary>
        public IKessanshoLogic GetKessanshoLogicMain()
        {
            // All five keys are distinct and were registered by RegistKessanshoLogicMain, so
            // unlike the 勘定科目 case each slot can resolve a different class.
            return GetAdapterMain<IKessanshoLogic>(
                Properties.Resources.決算書サービスロジック_主業青一,
                Properties.Resources.決算書サービスロジック_主業白一,
                Properties.Resources.決算書サービスロジック_主業青農,
                Properties.Resources.決算書サービスロジック_主業青不,
                Properties.Resources.決算書サービスロジック_主業白不);
        }

        /// <summary>
        /// 決算書サービスロジック（兼）取得
        /// </summary>
        public IKessanshoLogic GetKessanshoLogicSub()
        {
            // The 青兼業 and 白兼業 keys map to KessanshoLogic_BFudosan and KessanshoLogic_WFudosan, the
            // same classes main uses for 青不 and 白不 but under their own keys, so whichever slot is
            // picked the result is one of those two 不動産 classes.
            return GetAdapterSub<IKessanshoLogic>(
                Properties.Resources.決算書サービスロジック_青兼業,
                Properties.Resources.決算書サービスロジック_白兼業);
        }
        #region IDisposable メンバ

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Explicit disposal goes through Dispose(bool) with true, while the finalizer passes
            // false, so cleanup added there can tell the two paths apart.
            Dispose(true);
        }

        /// <summary>
        /// 内部Dispose
        /// </summary>
        /// <param name="disposing">マネージドオブジェクトの破棄予約を渡します。</param>
        private void Dispose(bool disposing)
        {
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~BizLogicDispatcher()
        {
            // Runs on the finalizer path, where managed members may already have been finalized,
            // hence false.
            Dispose(false);
        }

        #endregion
    }
}
