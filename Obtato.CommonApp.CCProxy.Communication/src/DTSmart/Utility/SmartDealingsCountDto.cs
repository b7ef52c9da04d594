using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    ///　取引数取得電文
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartDealingsCountDto : SmartResponseBase
    {
        /// <summary>
        /// サーバ結果
        /// </summary>
        [DataMember(Order = 4, Name = "result")]
        public DealingsCountResult Result { get; set; }
    }

    /// <summary>
    /// 取引数取得電文 結果
    /// </summary>
    [DataContract(Namespace = "")]
    public class DealingsCountResult
    {
        /// <summary>
        /// 仕訳件数
        /// </summary>
        [DataMember(Order = 0, Name = "dealings_count")]
        public int DealingsCount { get; set; }

        /// <summary>
        /// 範囲外仕訳件数
        /// </summary>
        [DataMember(Order = 1, Name = "out_of_range_dealings_count")]
        public int OutOfRangeDealingsCount { get; set; }

        /// <summary>
        /// 取込画像件数
        /// </summary>
        [DataMember(Order = 2, Name = "import_image_count")]
        public int ImportImageCount { get; set; }

        /// <summary>
        /// 範囲外取込画像件数
        /// </summary>
        [DataMember(Order = 3, Name = "out_of_range_image_count")]
        public int OutOfRangeImageCount { get; set; }
    }
}
