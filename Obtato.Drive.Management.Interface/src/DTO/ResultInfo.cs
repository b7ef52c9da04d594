using System.Runtime.Serialization;

namespace Obtato.Drive.Management.Interface.DTO
{
    /// <summary>
    /// API処理結果
    /// </summary>
    [DataContract]
    public class ResultInfo
    {
        /// <summary>成功したか</summary>
        [DataMember(Order = 0)]
        public bool Success { get; set; }

        /// <summary>結果コード(0:正常)</summary>
        [DataMember(Order = 1)]
        public int ResultCode { get; set; }

        /// <summary>メッセージ</summary>
        [DataMember(Order = 2)]
        public string Message { get; set; }
    }

    /// <summary>
    /// 更新系APIの結果
    /// </summary>
    [DataContract]
    public class ResUpdateResult
    {
        /// <summary>処理結果</summary>
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        /// <summary>更新件数</summary>
        [DataMember(Order = 1)]
        public long UpdateCount { get; set; }
    }
}
