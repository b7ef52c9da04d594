using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    ///　履歴取得中受け渡し用電文
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartDealingsDto
    {
        /// <summary>
        /// 事業所トークン
        /// </summary>
        [DataMember(Order = 0, Name = "company_token")]
        public string CompanyToken { get; set; }

        /// <summary>
        /// トークン
        /// </summary>
        [DataMember(Order = 1, Name = "token")]
        public string Token { get; set; }

        /// <summary>
        /// 開始日付
        /// </summary>
        [DataMember(Order = 2, Name = "start_date")]
        public string StartDate { get; set; }

        /// <summary>
        /// 終了日付
        /// </summary>
        [DataMember(Order = 3, Name = "end_date")]
        public string EndDate { get; set; }
    }
}
