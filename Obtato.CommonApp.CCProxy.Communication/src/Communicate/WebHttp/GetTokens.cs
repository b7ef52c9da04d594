/*
 * Obtains OAuth 2.0 tokens, either by exchanging an authorization code with a PKCE code_verifier
 * or by redeeming a refresh token. Each Execute overload builds ParameterItem pairs, and
 * Parameters joins them into one form-style string. ExecuteApi embeds that string, the client ID
 * and the old-spec flag in a JSON body and posts it without an access token. The reply is
 * deserialized into GetTokensResponseDto, and errors from the call reach the caller.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Web;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// トークン操作
    /// </summary>
    public class GetTokens : WebHttpComBase, IGetTokens
    {
        #region 内部クラス

        /// <summary>
        /// パラメータクラス
        /// </summary>
        private class Parameters
        {
            /// <summary>
            /// The array is kept as passed, and its order is the order of the joined output.
            /// </summary>
            private ParameterItem[] Items;

            public Parameters(params ParameterItem[] items)
            {
                Items = items;
            }

            /// <summary>
            /// URLの値を取得
            /// </summary>
            /// <returns>URLの値</returns>
            public string GetURLValue()
            {
                // Joins every item's name=value with &. Items grant_type/refresh_token and
                // refresh_token/abc give grant_type=refresh_token&refresh_token=abc; no items give
                // an empty string.
                return string.Join("&", Items.Select((d) => { return d.GetURLValue(); }).ToArray());
            }
        }


        /// <summary>
        /// パラメータ要素
        /// </summary>
        private class ParameterItem
        {
            #region コンストラクタ

            public ParameterItem(string itemName, string value)
            {
                ItemName = itemName;
                Value = value;
            }

            #endregion

            #region プロパティ

            /// <summary>
            /// パラメータ名
            /// </summary>
            public string ItemName { get; set; }

            /// <summary>
            /// パラメータの値
            /// </summary>
            public string Value { get; set; }

            #endregion

            #region パブリック メソッド

            /// <summary>
            /// URLの値を取得
            /// </summary>
            /// <returns>URLの値</returns>
            public string GetURLValue()
            {
                // Neither part is URL-encoded here; any encoding is done by the caller before
                // construction.
                return string.Format("{0}={1}", ItemName, Value);
            }

            #endregion
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// 初回アクセストークン取得を実行する
        /// </summary>
        /// <param name="code">認可チケット</param>
        /// <param name="redirectUri">リダイレクトURI</param>
        /// <param name="codeVerifier">コード検証ストリング</param>
        /// <param name="oldspecflag">古いプロダクト区別フラグ</param>
        /// <returns>実行結果</returns>
        public GetTokensResponseDto Execute(string code, string redirectUri, string codeVerifier, int oldspecflag)
        {
            // Only redirect_uri is URL-encoded before it is added; code and codeVerifier go in as
            // passed. The four items appear in the string in this order.
            Parameters parameters = new Parameters(new ParameterItem[] {  new ParameterItem("grant_type", "authorization_code"),
                                                                          new ParameterItem("code", code),
                                                                          new ParameterItem("redirect_uri", HttpUtility.UrlEncode(redirectUri)),
                                                                          new ParameterItem("code_verifier", codeVerifier)});
            return ExecuteApi(parameters, oldspecflag);
        }

        /// <summary>
        /// リフレッシュトークン取得を実行する
        /// </summary>
        /// <param name="refreshToken">リフレッシュトークン</param>
        /// <param name="oldspecflag">古いプロダクト区別フラグ</param>
        /// <returns>実行結果</returns>
        public GetTokensResponseDto Execute(string refreshToken, int oldspecflag)
        {
            // Same path as the code exchange, with only the grant type and the refresh token.
            Parameters parameters = new Parameters(new ParameterItem[] {  new ParameterItem("grant_type", "refresh_token"),
                                                                          new ParameterItem("refresh_token", refreshToken)});
            return ExecuteApi(parameters, oldspecflag);
        }

        #endregion

        #region プライベート メソッド

        /// <summary>
        /// API実行
        /// </summary>
        /// <param name="parameters">パラメータ</param>
        /// <param name="oldspecflag">古いプロダクト区別フラグ</param>
        /// <returns>API実行結果</returns>
        private GetTokensResponseDto ExecuteApi(Parameters parameters, int oldspecflag)
        {
            GetTokensRequestDto inputClass = new GetTokensRequestDto();
            inputClass.ClientId = Resources.ClientID;
            // The parameters travel as a single string field inside the JSON, not as separate JSON
            // properties.
            inputClass.Parameters = parameters.GetURLValue();
            // The flag is forwarded unchanged, with no check of its value.
            inputClass.OldSpecFlag = oldspecflag;

            byte[] jsonByteArray = inputClass.ToJsonByteArray();

            using (CallJBoss jboss = new CallJBoss())
            {
                // This overload takes neither an access token nor a timeout.
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, jsonByteArray).ToClassData<GetTokensResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                // Fallback URL: ServiceURLRoot with AuthTokenURL appended directly.
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_AuthTokenURL,
                    string.Format("{0}{1}", Resources.ServiceURLRoot, Resources.AuthTokenURL));
            }
        }

        #endregion
    }
}
