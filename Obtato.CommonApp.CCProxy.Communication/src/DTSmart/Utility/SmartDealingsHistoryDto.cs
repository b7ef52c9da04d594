using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    ///　取引件数取得電文
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartDealingsHistoryDto : SmartResponseBase
    {
        /// <summary>
        /// サーバ結果
        /// </summary>
        [DataMember(Order = 4, Name = "result")]
        public SmartDealingsHistoryResult Result { get; set; }
    }

    /// <summary>
    /// 履歴取得結果
    /// </summary>
    [DataContract(Namespace = "", Name = "result")]
    public class SmartDealingsHistoryResult
    {
        /// <summary>
        /// 確認済画像履歴
        /// </summary>
        [DataMember(Order = 0, Name = "confirm_image_history_array")]
        public List<ConfirmImageHistory> ConfirmImageHistoryList { get; set; }
        
        /// <summary>
        /// 確認済仕訳件数
        /// </summary>
        [DataMember(Order = 1, Name = "confirm_dealing_history")]
        public ConfirmDealingHistory ConfirmDealingHistory { get; set; }

    }

    /// <summary>
    /// 確認済画像履歴
    /// </summary>
    [DataContract(Namespace = "", Name="confirm_image_history_array")]
    public class ConfirmImageHistory
    {
        /// <summary>
        /// 確認済画像履歴
        /// </summary>
        [DataMember(Order = 0, Name = "confirm_image_history")]
        public ConfirmImageHistoryData ConfirmImageHistoryData { get; set; }
    }

    /// <summary>
    /// 確認済画像履歴の詳細
    /// </summary>
    [DataContract(Namespace = "", Name = "confirm_image_history")]
    public class ConfirmImageHistoryData
    {
        /// <summary>
        /// 確認でなくなった確認済画像数
        /// </summary>
        [DataMember(Order = 3, Name = "unabled_confirmed_image_count")]
        public int UnabledConfirmedImageCount { get; set; }
        
        /// <summary>
        /// 推論された仕訳数
        /// </summary>
        [DataMember(Order = 4, Name = "reasoning_dealing_count")]
        public int ReasoningDealingCount { get; set; }
        
        /// <summary>
        /// 推論終了仕訳数
        /// </summary>
        [DataMember(Order = 5, Name = "reasoning_end_dealing_count")]
        public int ReasoningEndDealingCount { get; set; }
    }

    /// <summary>
    /// 確認済件数
    /// </summary>
    [DataContract(Namespace = "", Name = "confirm_dealing_history")]
    public class ConfirmDealingHistory
    {
        /// <summary>
        /// 確認済画像から変わった確認済仕訳件数
        /// </summary>
        [DataMember(Order = 3, Name = "unabled_confirmed_dealing_count")]
        public int UnabledConfirmedDealingCount { get; set; }

        /// <summary>
        /// 仕訳数
        /// </summary>
        [DataMember(Order = 4, Name = "send_siwake_count")]
        public int SendSiwakeCount { get; set; }
    }
}
