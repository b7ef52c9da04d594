/*
 * Retrieves the list of smart voucher areas for the caller's access token with a GET on the
 * worker-domain client, and deserializes the reply into SmartAreaListResponseDto.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// スマート証憑一覧の取得
    /// </summary>
    public class GetSmartAreaList : WebHttpComBase
    {
        #region コンストラクタ

        public GetSmartAreaList() { }

        #endregion

        #region パブリック メソッド

        public SmartAreaListResponseDto Execute(string accessToken)
        {
            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                // This overload sends no body; only the access token and the timeout go with the
                // request.
                return jboss.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, accessToken, TimeoutSec).ToClassData<SmartAreaListResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartAreaListURL, Resources.SmartAreaListURL);
            }
        }

        #endregion
    
        #region プライベート

        /// <summary>
        /// Read once per type from GetTimeoutSmartAPI, which returns 180.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion
    }
}
