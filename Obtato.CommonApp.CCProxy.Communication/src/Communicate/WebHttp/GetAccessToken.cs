using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// アクセストークン取得
    /// </summary>
    public class GetAccessToken : WebHttpComBase, IGetAccessToken
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetAccessToken()
        {
        }

        /// <summary>
        /// アクセストークン取得
        /// </summary>
        /// <param name="obtatoId">ObtatoID</param>
        /// <param name="password">パスワード</param>
        /// <returns>アクセストークン取得結果情報</returns>
        public AccessTokenResponseDto Execute(string obtatoId, string password)
        {
            byte[] jsonRequest = JsonUtility.ToJsonByteArray 
            (  
                new AccessTokenRequestDto() 
                { 
                    Request = new AccessTokenRequest()
                    {
                        ClientId = Resources.ClientID,
                        ObtatoID = obtatoId,
                        Password = password, 
                        Nonce = Guid.NewGuid().ToString()
                    } 
                }
            );

            using (CallJBoss call = new CallJBoss())
            {
                var response = call.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, jsonRequest);
                return JsonUtility.ToClassData<AccessTokenResponseDto>(response);
            }
        }

        /// <summary>
        /// A-T取得URL
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                // A registry value under the debug key overrides the built-in token URL when it is
                // present.
                return registry.GetFromHKLM<string>(
                    Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_Yid2TokenURL,
                    string.Format("{0}{1}", Resources.ServiceURLRoot, Resources.Yid2TokenURL));
            }
        }
    }
}
