using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ドライブ利用可否の戻り値です。
    /// </summary>
    [DataContract]
    public class IsAvailableResult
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

        /// <summary>ドライブを利用できるか</summary>
        [DataMember]
        public bool IsAvailable { get; set; }
    }
}
