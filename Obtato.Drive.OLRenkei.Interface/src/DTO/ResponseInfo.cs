using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// WCFレスポンスパラメータ
    /// </summary>
    [DataContract]
    public class ResponseInfo
    {
        /// <summary>
        /// ヘッダ部
        /// </summary>
        [DataMember(Order = 0, Name = "header_info")]
        public HeaderInfo HeaderInfo { get; set; }

        /// <summary>
        /// ボディ部
        /// </summary>
        [DataMember(Order = 1, Name = "body_info")]
        public string BodyInfo { get; set; }
    }
}
