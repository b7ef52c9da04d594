using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// 年
    /// </summary>
    [DataContract(Namespace = "", Name = "year")]
    public class Year
    {
        /// <summary>
        /// 開始年
        /// </summary>
        [DataMember(Order = 0, Name = "beginning_date")]
        public string BeginningDate { get; set; }
        
        /// <summary>
        /// 決算年
        /// </summary>
        [DataMember(Order = 1, Name = "settlement_date")]
        public string SettlementDate { get; set; }
        
        /// <summary>
        /// 年表記
        /// </summary>
        [DataMember(Order = 2, Name = "year_label")]
        public string YearLabel { get; set; }
        
        /// <summary>
        /// 会計年度判定フラグ
        /// true: 会計年度
        /// fale: 決算年度
        /// </summary>
        [DataMember(Order=3, Name="working_year_flag")]
        public bool WorkingYearFlag { get; set; }
    }
}
