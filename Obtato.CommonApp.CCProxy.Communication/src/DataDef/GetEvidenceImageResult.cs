using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// APIの実行結果
    /// </summary>
    [DataContract]
    public class GetEvidenceImageResult
    {
        /// <summary>明細画像取得APIの実行結果コード</summary>
        [DataMember]
        public ResultType ResultType { get; set; }

        /// <summary>メッセージコード</summary>
        [DataMember]
        public string ResultCode { get; set; }
        /// <summary>メッセージ</summary>
        [DataMember]
        public string ResultMessage { get; set; }
    }
}
