using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// オプション用独自クラス
    /// </summary>
    [DataContract]
    public class SmartOperationOption
    {
        /// <summary>
        /// スマート連携モード
        /// </summary>
        [DataMember(Order = 0, Name = "smart_mode")]
        public int SmartMode { get; set; }

        /// <summary>
        /// 設定モード
        /// </summary>
        [DataMember(Order = 1, Name = "setting_mode")]
        public int SettingMode { get; set; }

        /// <summary>
        /// ページID
        /// </summary>
        [DataMember(Order = 2, Name = "page_id")]
        public int? PageId { get; set; }

        /// <summary>
        /// 取込可能仕訳日付の最大値
        /// </summary>
        [DataMember(Order = 3, Name = "ban_dealing_max_date")]
        public String BanDealingMaxDate { get; set; }

        /// <summary>
        /// 年配列
        /// </summary>
        [DataMember(Order = 4, Name = "year_array")]
        public YearArray YearArray { get; set; }
    }
}
