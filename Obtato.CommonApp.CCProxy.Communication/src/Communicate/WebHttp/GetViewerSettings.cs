/*
 * Fetches viewer settings with a GET on the worker-domain client and hands back the raw response
 * string without deserializing it.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// DM-DM通信用朱入力ビューア環境設定取得
    /// </summary>
    public class GetViewerSettings : WebHttpComBase
    {
        #region コンストラクタ

        public GetViewerSettings() { }

        #endregion

        #region パブリック メソッド

        public string Execute()
        {
            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                // An empty string is passed where other classes pass the access token, and the
                // reply is returned as text for the caller to parse.
                return jboss.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, string.Empty, TimeoutSec);
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.RegistryKey_GetViewerSettingsURL,
                                            Resources.GetViewerSettingsURL);
            }
        }

        #endregion

        #region プライベート

        /// <summary>
        /// A fixed 10 seconds, not taken from WebProxyUtility.
        /// </summary>
        private static readonly int TimeoutSec = 10;

        #endregion
    }
}
