/*
 * Base class for the service classes. The constructor gives each instance a RegistryManager, which
 * their ServiceURL getters query to find the address to call.
 */
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// ネイティブJBoss用通信クラスの基底クラス
    /// </summary>
    public abstract class WebHttpComBase
    {
        #region メンバ
        /// <summary>
        /// レジストリアクセスオブジェクト
        /// </summary>
        protected IRegistryManager registry;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebHttpComBase()
        {
            this.registry = new RegistryManager();
        }

        #region プロパティ

        /// <summary>
        /// サービスURL
        /// </summary>
        protected abstract string ServiceURL { get; }

        #endregion
    }
}
