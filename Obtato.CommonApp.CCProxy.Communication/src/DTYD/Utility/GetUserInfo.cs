/*
 * Fetches the user's access-right information from a web service using an access token and returns
 * it deserialized, or logs the failure and returns null.
 */
using Newtonsoft.Json;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    using Resources = Obtato.CommonApp.CCProxy.Communication.Properties.Resources;

    /// <summary>
    /// ユーザー情報取得
    /// </summary>
    public class GetUserInfo : WebHttpComBase
    {
        /// <summary>
        /// ユーザー情報取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>ユーザー情報</returns>
        public UserInfoAccessRight Execute(string accessToken)
        {
            try
            {

                using (var com = new CallJBossOnWorkerDomain())
                {
                    // The request is sent as GET with a form-urlencoded content type and the
                    // token, and the response is converted to UserInfoAccessRight. The helper is
                    // disposed before the value is returned.
                    return com.Execute(this.ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, accessToken).ToClassData<UserInfoAccessRight>();
                }
            }
            catch (System.Exception e)
            {
                Logger.Error("ユーザー情報が取得できませんでした", e);
                
                return null;
            }
        }

        /// <summary>
        /// サービスURL
        /// </summary>
        protected override string ServiceURL
        {
            // The URL is read from HKLM through the debug service URL key, with ServiceURLRoot
            // plus UinfoAccessRightURL passed as the default argument.
            get
            {
                // DEBUG_SERVICE_URLの有無
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_UinfoAccessRightURL, Resources.ServiceURLRoot + Resources.UinfoAccessRightURL);
            }
        }
    }
}
