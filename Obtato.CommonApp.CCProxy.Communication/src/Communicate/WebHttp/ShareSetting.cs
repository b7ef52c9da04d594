/*
 * Sends one share-setting request to a web service and returns the parsed reply. Execute copies
 * the company token, business data ID and trial flag into a request object and serializes it to
 * JSON. It then posts the JSON with the access token to the URL from ServiceURL, and converts the
 * reply into a SmartShareSetResponseDto. The timeout is read once, when the type is first used.
 */
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// Sets up sharing of one business dataset for a company.
    /// </summary>
    public class ShareSetting : WebHttpComBase, IShareSetting
    {
        #region コンストラクタ

        public ShareSetting() { }

        #endregion

        #region パブリック メソッド

        public SmartShareSetResponseDto Execute(string accessToken, string companyToken, string businessDataID, bool tryFlg)
        {
            // The using block disposes the connection object after the reply is converted, even if
            // the call throws.
            using (CallJBossOnWorkerDomain jboss = new CallJBossOnWorkerDomain())
            {
                SmartShareSetRequestDto inputClass = new SmartShareSetRequestDto();

                inputClass.CompanyToken = companyToken;
                inputClass.BusinessDataID = businessDataID;
                // The caller decides whether this is only a trial call.
                inputClass.TryFlag = tryFlg;

                byte[] jsonByteArray = inputClass.ToJsonByteArray();
                // The access token goes as its own argument to the call, not inside the JSON body.
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonByteArray, TimeoutSec).ToClassData<SmartShareSetResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                // The URL is looked up in the machine registry on every access, with a built-in
                // resource URL also passed in.
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SmartSettingURL, Resources.SmartSettingURL);
            }
        }

        #endregion

        #region プライベート

        /// <summary>
        /// The shared 180-second timeout used by the smart APIs.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        #endregion
    }
}
