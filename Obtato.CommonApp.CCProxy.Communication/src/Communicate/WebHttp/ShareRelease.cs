/*
 * Releases the sharing of one business data record. Execute builds a request from the company
 * token and the business data ID, and posts it as JSON on the worker-domain client with the
 * 180-second smart timeout. The reply is deserialized into SmartShareReleaseResponseDto.
 */
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public class ShareRelease : WebHttpComBase
    {
        #region コンストラクタ

        public ShareRelease() { }

        #endregion

        #region パブリック メソッド

        public SmartShareReleaseResponseDto Execute(string accessToken, string companyToken, string businessID)
        {
            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                SmartShareReleaseRequestDto inputClass = new SmartShareReleaseRequestDto();

                inputClass.CompanyToken = companyToken;
                inputClass.BusinessDataId = businessID;
                // Both flags are always sent as false; no parameter lets a caller change them.
                inputClass.WithDeleteFlag = false;
                inputClass.TryFlag = false;

                byte[] jsonByteArray = inputClass.ToJsonByteArray();

                // Errors from the call are not caught, and the client is disposed after the reply
                // is converted.
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonByteArray, TimeoutSec).ToClassData<SmartShareReleaseResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartReleaseURL, Resources.SmartReleaseURL);
            }
        }

        #endregion

        #region プライベート

        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion
    }
}
