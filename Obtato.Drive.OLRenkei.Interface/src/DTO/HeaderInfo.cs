using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// HTTPヘッダ情報定義
    /// </summary>
    [DataContract]
    public class HeaderInfo
    {
        /// <summary>
        /// ステータスコード　（HTTP標準ステータスコード）
        /// </summary>
        [DataMember(Order = 0, Name = "status_code")]
        public int StatusCode { get; set; }

        /// <summary>
        /// 処理結果情報
        /// </summary>
        [DataMember(Order = 1, Name = "result_info")]
        public ResultInfo ResultInfo { get; set; }

    }
}
