/*
 * Maps the portal user-info API response: a status code, a message, a detail message and the list
 * of my-page messages. It implements IWebApiResposeBase. Its data contract sets no Namespace,
 * unlike the other types here, which set it to empty.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ユーザ情報取得(マイポータル)APIレスポンスのDataContract定義
    /// </summary>
    [DataContract]
    public class UinfoMyPortalResponseDto : IWebApiResposeBase
    {
        /// <summary>
        /// ステータスコード
        /// </summary>
        [DataMember(Order = 0, Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        [DataMember(Order = 1, Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// 詳細メッセージ
        /// </summary>
        [DataMember(Order = 2, Name = "message_detail", EmitDefaultValue = false)]
        public string MessageDetail { get; set; }

        /// <summary>
        /// マイページメッセージ一覧
        /// </summary>
        [DataMember(Order = 5, Name = "mypage_messages", EmitDefaultValue = false)]
        public MyPageMessageList Messages { get; set; }

        /// <summary>
        /// 逆シリアル化後コールバック
        /// </summary>
        /// <param name="context">コンテキスト</param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // A response without mypage_messages gets an empty list, so Messages can be iterated
            // after deserialization without a null check.
            if (this.Messages == null)
            {
                this.Messages = new MyPageMessageList();
            }
        }
    }
}
