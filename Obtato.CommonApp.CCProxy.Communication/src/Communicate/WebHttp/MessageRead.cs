/*
 * Marks notices as read. It turns two ID lists into a JSON request, posts it with the access token
 * through a CallJBoss worker domain, and parses the reply into MessageReadResponseDto. Which ID
 * arrays appear in the request depends on which lists are non-empty. The URL is resolved through
 * the inherited registry manager.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// メッセージ既読
    /// </summary>
    public class MessageRead : WebHttpComBase, IMessageRead
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageRead()
            : base()
        {

        }

        /// <summary>
        /// 既読化と取得済み化を行います
        /// </summary>
        /// <param name="ids">既読化するお知らせID</param>
        /// <param name="personalids">既読化する重要なお知らせID</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>列挙する既読要求結果情報</returns>
        public MessageReadResponseDto Execute(IEnumerable<int> ids, IEnumerable<string> personalids, string accessToken)
        {
            // 送信データ作成
            MessageReadRequestDto requestDto = new MessageReadRequestDto();
            // There are four cases. For example, ids {3, 7} with no personal IDs takes the second
            // branch and sets only DeliveryMessageIds = [3, 7]. When both lists are empty, the
            // default-constructed DTO from above is posted unchanged. Each Count() and ToArray()
            // walks the sequence again, so a lazy query can run up to four times. A null argument
            // throws ArgumentNullException from Count().
            if (ids.Count() > 0 && personalids.Count() > 0)
            {
                // 両方設定
                requestDto = new MessageReadRequestDto()
                {
                    Request = new MessageReadRequest()
                    {
                        DeliveryMessageIds = ids.ToArray(),
                        PersonalMessageIds = personalids.ToArray()
                    }
                };
            }
            else if (ids.Count() > 0)
            {
                // deliveryMessageIdのみ設定
                requestDto = new MessageReadRequestDto()
                {
                    Request = new MessageReadRequest()
                    {
                        DeliveryMessageIds = ids.ToArray()
                    }
                };
            }
            else if (personalids.Count() > 0)
            {
                // personalMessageIdのみ設定
                requestDto = new MessageReadRequestDto()
                {
                    Request = new MessageReadRequest()
                    {
                        PersonalMessageIds = personalids.ToArray()
                    }
                };
            }
            // JSON文字列作成
            byte[] postData = JsonUtility.ToJsonByteArray(requestDto);

            // A POST with a JSON body and the token, using the configured timeout; the worker
            // domain is unloaded when the using block ends.
            using (CallJBoss call = new CallJBoss())
            {
                string responseJson = call.Execute(ServiceURL, Resources.ContentType_Json, Resources.Method_Post, accessToken, postData);
                return JsonUtility.ToClassData<MessageReadResponseDto>(responseJson);
            }
        }

        #region プロパティ
        /// <summary>
        /// サービスURL
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                // The third argument joins ServiceURLRoot and MessageReadURL directly, with no
                // separator added.
                return this.registry.GetFromHKLM<string>
                    (
                    Resources.RegistryKey_DebugServiceURL
                    , Resources.Registry_MessageReadURL
                    , string.Format("{0}{1}"
                        , Resources.ServiceURLRoot
                        , Resources.MessageReadURL)
                    );
            }
        }
        #endregion
    }
}
