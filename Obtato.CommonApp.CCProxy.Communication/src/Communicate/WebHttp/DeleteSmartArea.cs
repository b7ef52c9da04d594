/*
 * Deletes the smart voucher area of one company. Execute wraps the company token in a JSON
 * request, posts it to the ServiceURL endpoint through the worker-domain client, and deserializes
 * the reply with ToClassData. Failures from the call are not caught here.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// スマート証憑ブロックの削除
    /// </summary>
    public class DeleteSmartArea : WebHttpComBase
    {
        #region コンストラクタ

        public DeleteSmartArea() { }

        #endregion

        #region パブリック メソッド

        public DeleteSmartAreaResponseDto Execute(string accessToken, string companyToken)
        {
            // The client is disposed only after the reply has been turned into the DTO.
            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                DeleteSmartAreaRequestDto inputClass = new DeleteSmartAreaRequestDto();

                inputClass.CompanyToken = companyToken;

                byte[] jsonByteArray = inputClass.ToJsonByteArray();

                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonByteArray, TimeoutSec).ToClassData<DeleteSmartAreaResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartDeleteURL, Resources.SmartDeleteURL);
            }
        }

        #endregion

        #region プライベート

        /// <summary>
        /// Set once per type from GetTimeoutSmartAPI, which returns 180.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion
    }
}
