/*
 * Fetches messages for the installed and related products. Execute nests both objects inside a
 * MessagesRequest, posts the JSON with the caller's access token, and deserializes the reply into
 * MessagesResponseDto.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// メッセージ取得
    /// </summary>
    public class GetMessages : WebHttpComBase, IGetMessages
    {
        #region コンストラクタ

        public GetMessages()
        {
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// メッセージ取得を実行する
        /// </summary>
        /// <param name="installedProducts">インストール済みプロダクト</param>
        /// <param name="relatedProducts">関連インストール済みプロダクト</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>メッセージ取得結果</returns>
        public MessagesResponseDto Execute(InstalledProducts installedProducts, RelatedProducts relatedProducts, string accessToken)
        {
            // Both product objects are placed in the request as given; null is not checked here.
            var inputClass = new MessagesRequestDto()
            {
                Request = new MessagesRequest()
                {
                    InstalledProducts = installedProducts,
                    RelatedProducts = relatedProducts
                }
            };

            // Serialized before the client is created, so a serialization failure happens before
            // any request is made.
            byte[] jsonByteArrayRequest = inputClass.ToJsonByteArray();

            // No timeout argument is passed to this Execute overload, unlike the smart API classes
            // that pass 180 seconds.
            using (CallJBoss jboss = new CallJBoss())
            {
                return jboss.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, jsonByteArrayRequest).ToClassData<MessagesResponseDto>();
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                // Fallback URL: ServiceURLRoot with GetMessagesURL appended directly.
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_GetMessagesURL,
                                            string.Format("{0}{1}", Resources.ServiceURLRoot, Resources.GetMessagesURL));
            }
        }

        #endregion
    }
}
