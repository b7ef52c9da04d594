using System.Runtime.Serialization;


namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑ビューア実行結果
    /// </summary>
    [DataContract]
    public class ShowVouchersWithAuthResult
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
