using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    ///　取引一覧取得電文
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartVouchersDto
    {
        /// <summary>
        /// 事業所トークン
        /// </summary>
        [DataMember(Order = 0, Name = "company_token")]
        public string CompanyToken { get; set; }

        /// <summary>
        /// 開始日付
        /// </summary>
        [DataMember(Order = 1, Name = "start_date")]
        public string StartDate { get; set; }
        
        /// <summary>
        /// 終了日付
        /// </summary>
        [DataMember(Order = 2, Name = "end_date")]
        public string EndDate { get; set; }
    }
}
