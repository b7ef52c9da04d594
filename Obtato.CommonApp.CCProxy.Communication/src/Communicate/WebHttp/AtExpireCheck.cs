using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// アクセストークン有効期限チェック
    /// </summary>
    public class AtExpireCheck : WebHttpComBase, IAtExpireCheck
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AtExpireCheck()
        {
        }

        /// <summary>
        /// 有効期限チェック実行
        /// </summary>
        /// <param name="accessToken">A-Tトークン文字列</param>
        /// <returns>有効期限チェック結果情報</returns>
        public AccessTokenExpireResponseDto Execute(string accessToken)
        {
            using (CallJBoss call = new CallJBoss())
            {
                // The token is passed as the request data of a GET with a form-urlencoded content
                // type.
                var response = call.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, accessToken);
                return JsonUtility.ToClassData<AccessTokenExpireResponseDto>(response);
            }
        }

        /// <summary>
        /// A-T有効期限チェックURL
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                // A registry value under the debug key overrides the built-in URL when it is
                // present.
                return registry.GetFromHKLM<string>(
                    Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_ATExpiredCheckURL,
                    string.Format("{0}{1}", Resources.ServiceURLRoot, Resources.ATExpiredCheckURL));
            }
        }
    }
}
