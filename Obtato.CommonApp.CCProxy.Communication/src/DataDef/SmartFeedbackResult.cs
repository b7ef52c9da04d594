using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 仕訳学習結果送信の戻り値です。
    /// </summary>
    [DataContract]
    public class SmartFeedbackResult
    {
        /// <summary>結果ステータス</summary>
        [DataMember]
        public ResultType ResultType { get; set; }

        /// <summary>結果コード</summary>
        [DataMember]
        public string ResultCode { get; set; }

        /// <summary>結果メッセージ(表示用)</summary>
        [DataMember]
        public string ResultMessage { get; set; }
    }
}
