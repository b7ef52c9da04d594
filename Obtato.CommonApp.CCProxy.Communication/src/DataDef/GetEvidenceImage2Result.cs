using System.Runtime.Serialization;


namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑画像取得結果
    /// </summary>
    [DataContract]
    public class GetEvidenceImage2Result
    {
        /// <summary>実行結果</summary>
        [DataMember(Name = "result_type", Order = 0)]
        public ResultType ResultType { get; set; }

        /// <summary>メッセージコード</summary>
        [DataMember(Name = "result_code", Order = 1)]
        public string ResultCode { get; set; }

        /// <summary>メッセージ</summary>
        [DataMember(Name = "result_message", Order = 2)]
        public string ResultMessage { get; set; }
    }
}
