/*
 * Writes operation-log entries through CommonProxy. A lazily created shared instance initializes
 * the proxy for ProductType.YmCore on first access. WriteLog then sends the type, target and
 * subtarget as named strings and flushes them. WriteOperationLog is a shortcut that fixes the type
 * to "Operation". Any exception raised while writing is swallowed, so a logging failure never
 * reaches the caller. Callers should go through Instance so that the initialization runs before
 * the first write.
 */
using Obtato.YmActivateProxy;
using Obtato.YmActivateProxy.Managed;

namespace Obtato.UserRegistration.Common.OpeLog
{
    /// <summary>
    /// 操作ログを出力するクラスです
    /// </summary>
    public sealed class OpeLogger18
    {
        /// <summary>
        /// OpeLoggerインスタンス
        /// </summary>
        private static OpeLogger18 instance = null;

        /// <summary>
        /// OpeLoggerインスタンスを取得する
        /// </summary>
        public static OpeLogger18 Instance
        {
            get
            {
                // The proxy initialization runs only on the get that creates the instance; later
                // gets return the cached object without initializing again.
                if (instance == null)
                {
                    instance = new OpeLogger18();
                    
                    // 操作ログ用の初期化を行う
                    CommonProxy.InitializeCommonProxy17(ProductType.YmCore);
                }

                return instance;
            }
        }

        /// <summary>
        /// 操作ログを出力する(PGは必須、Targetは任意を取る)
        /// </summary>
        /// <param name="target">対象</param>
        /// <param name="subTarget">詳細</param>
        public void WriteOperationLog(string target, string subTarget = null)
        {
            WriteLog("Operation", target, subTarget);
        }

        /// <summary>
        /// ログを書き出します
        /// </summary>
        /// <param name="type">イベント種別
        ///                    "Operation", "AutoExecute"</param>
        /// <param name="target">対象
        ///                      操作対象もしくは呼安対象指定として Menu, Formなどから選択する</param>
        /// <param name="subTarget">詳細
        ///                         種別"Operation"の場合はコントロール名の文字列
        ///                         種別"AutoExecute"の場合は呼安処理名の文字列</param>
        public void WriteLog(string type, string target, string subTarget = null)
        {
            try
            {
                // All three named fields are written before WriteOpeLogFlush17 is called; a null
                // subTarget is passed through unchanged.
                CommonProxy.WriteOpeLogString17("Type", type);
                CommonProxy.WriteOpeLogString17("Target", target);
                CommonProxy.WriteOpeLogString17("SubTarget", subTarget);
                CommonProxy.WriteOpeLogFlush17();
            }
            catch
            {
                // 何も行わない。
                // メインモジュールでエラー処理を実施するのも大げさであり、さらにエラーを検出する必要は薄いため。
            }
        }
    }
}
