/*
 * Requests notice and warning messages for the installed products. It wraps them in a
 * MessagesRequestDto, posts the JSON through a CallJBoss worker domain and parses the reply into
 * MessagesResponseDto. The request carries no access token.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    internal class NUIMessages : WebHttpComBase, INUIGetMessages
    {
        /// <summary>
        /// インスタンス生成
        /// </summary>
        public NUIMessages()
            : base()
        {
        }

        /// <summary>
        /// お知らせ、警告メッセージを取得する
        /// </summary>
        /// <param name="installedProducts">導入製品</param>
        /// <returns>お知らせ、警告メッセージを格納したDTO</returns>
        public MessagesResponseDto Execute(InstalledProducts installedProducts)
        {
            // 送信データ作成
            var requestDto = new MessagesRequestDto
            {
                Request = new MessagesRequest()
                {
                    InstalledProducts = installedProducts
                }
            };
            // JSON文字列作成
            byte[] postData = JsonUtility.ToJsonByteArray(requestDto);

            using (var call = new CallJBoss())
            {
                // This overload sends an empty token, so no Authorization header is added; the
                // timeout is the configured default.
                string responseJson = call.Execute(ServiceURL
                    , Resources.ContentType_Json
                    , Resources.Method_Post
                    , postData);
                return JsonUtility.ToClassData<MessagesResponseDto>(responseJson);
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
                // Unlike the other service classes, the third argument is NUIMessagesURL on its
                // own, not prefixed with ServiceURLRoot.
                return this.registry.GetFromHKLM<string>
                        (
                        Resources.RegistryKey_DebugServiceURL
                        , Resources.RegistryKey_NUIMessagesURL
                        , Resources.NUIMessagesURL
                        );
            }
        }
        #endregion
    }
}
