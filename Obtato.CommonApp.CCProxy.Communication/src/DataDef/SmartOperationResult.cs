using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// スマート取引取込の戻り値です。
    /// </summary>
    [DataContract]
    public class SmartOperationResult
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

        /// <summary>取込データのパス</summary>
        [DataMember]
        public string[] SmartDataPathList { get; set; }

        /// <summary>取込データのパスの数</summary>
        [DataMember]
        public int SmartDataPathNum { get; set; }

        /// <summary>DSGuidエラー判定</summary>
        [DataMember]
        public bool DSGuidError { get; set; }

        /// <summary>再実行が必要か</summary>
        [DataMember]
        public bool Rerun { get; set; }

        /// <summary>DSGuidを変更したか</summary>
        [DataMember]
        public bool ChangeDSGuid { get; set; }
    }
}
