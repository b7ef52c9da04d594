/*
 * Fetches the caller's access-right information. It sends a GET with the token and no body, and
 * parses the JSON reply into UserInfoAccessRight. The request runs in the current domain with a
 * timeout of its own rather than the general one. The address is resolved through the inherited
 * registry manager, in the same way as the other service classes.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// ユーザー情報のうちアクセス権限情報を取得する通信クラスです。
    /// </summary>
    public class GetUserInfoAccessRight : WebHttpComBase
    {
        /// <summary>
        /// Read once, when the type is first used, so later changes to the setting aren't seen
        /// until the process restarts. A failure here surfaces as TypeInitializationException.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        /// <summary>
        /// アクセス権限情報を取得します。
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>アクセス権限情報</returns>
        public UserInfoAccessRight Execute(string accessToken)
        {
            // Unlike the CallJBoss-based classes, this runs in the current domain, so no domain is
            // created or unloaded per call.
            using (var call = new CallJBossOnWorkerDomain())
            {
                var responseJson = call.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded,
                    Resources.Method_Get, accessToken, TimeoutSec);
                return JsonUtility.ToClassData<UserInfoAccessRight>(responseJson);
            }
        }

        #region プロパティ

        /// <summary>
        /// サービスのURLを取得します。
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                return this.registry.GetFromHKLM<string>
                        (
                        Resources.RegistryKey_DebugServiceURL
                        , Resources.Registry_UinfoAccessRightURL
                        , string.Format("{0}{1}", Resources.ServiceURLRoot, Resources.UinfoAccessRightURL)
                        );
            }
        }
        #endregion
    }
}
