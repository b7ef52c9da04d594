/*
 * Fetches the portal listing for an access token. It sends a GET with no body through a CallJBoss
 * worker domain using the configured timeout, and converts the JSON reply to
 * UinfoMyPortalResponseDto. The address comes from the registry manager inherited from
 * WebHttpComBase.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// ポータル表示時の通信クラスです。
    /// </summary>
    public class GetUinfoMyPortal : WebHttpComBase
    {
        /// <summary>
        /// このクラスの新しいインスタンスを生成します。
        /// </summary>
        public GetUinfoMyPortal()
            : base()
        {

        }

        /// <summary>
        /// ポータル一覧表示時用の処理です。
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>ポータル一覧表示用情報Response</returns>
        public UinfoMyPortalResponseDto Execute(string accessToken)
        {
            // A worker domain is created and unloaded for each call, so every request pays that
            // setup plus the unload wait of at least 100 ms.
            using (CallJBoss call = new CallJBoss())
            {
                string responseJson = call.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, accessToken);
                return JsonUtility.ToClassData<UinfoMyPortalResponseDto>(responseJson);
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
                // This is read again on each access. The third argument joins ServiceURLRoot and
                // UinfoMyPortalURL with no separator, so any slash must come from the resource
                // strings.
                return this.registry.GetFromHKLM<string>
                        (
                        Resources.RegistryKey_DebugServiceURL
                        , Resources.Registry_UinfoMyPortalURL
                        , string.Format("{0}{1}"
                            , Resources.ServiceURLRoot
                            , Resources.UinfoMyPortalURL)
                        );
            }
        }
        #endregion
    }
}
