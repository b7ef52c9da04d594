using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// マイページメッセージクラス
    /// </summary>
    [DataContract(Namespace = "", Name = "mypage_message")]
    public class MyPageMessage
    {
        /// <summary>
        /// マイページメッセージID
        /// </summary>
        [DataMember(Order = 0, Name = "message_id", EmitDefaultValue = false)]
        public string MessageId { get; set; }

        /// <summary>
        /// メッセージ
        /// </summary>
        [DataMember(Order = 1, Name = "message", EmitDefaultValue = false)]
        public string Message { get; set; }

        /// <summary>
        /// 遷移先ページ
        /// </summary>
        [DataMember(Order = 2, Name = "complete_url", EmitDefaultValue = false)]
        public string CompleteUrl { get; set; }
    }
}
