/*
 * Uploads image data by serializing a caller-built request and sending it with PUT on the
 * worker-domain client, then deserializes the reply into SmartSetImageResponseDto.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    public class SetImage : WebHttpComBase
    {
        #region コンストラクタ

        public SetImage() { }

        #endregion

        #region パブリック メソッド

        public SmartSetImageResponseDto Execute(string accessToken, SmartSetImageRequestDto request)
        {
            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                // The request is serialized exactly as the caller built it; nothing is filled in
                // or checked here.
                byte[] jsonByteArray = request.ToJsonByteArray();

                // PUT is used here, while the other smart classes use POST or GET.
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Put, accessToken, jsonByteArray, TimeoutSec).ToClassData<SmartSetImageResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartSetImageURL, Resources.SmartSetImageURL);
            }
        }

        #endregion

        #region プライベート

        /// <summary>
        /// 180 seconds, from GetTimeoutSmartAPI.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion
    }
}
