using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 共有事業所情報
    /// </summary>
    [DataContract(Namespace = "", Name = "dest_share_bns")]
    public class DestShareBnsInfo
    {
        /// <summary>
        /// 事業所ID
        /// </summary>
        [DataMember(Name = "bns_id", Order = 0)]
        public string BnsId { get; set; }

        /// <summary>
        /// 事業所名
        /// </summary>
        [DataMember(Name = "bns_name", Order = 1)]
        public string BnsName { get; set; }

        /// <summary>
        /// 事業所名（ふりがな）
        /// </summary>
        [DataMember(Name = "bns_name_kana", Order = 2)]
        public string BnsNameKana { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        [DataMember(Name = "postal_code", Order = 3)]
        public string PostalCode { get; set; }

        /// <summary>
        /// 都道府県コード
        /// </summary>
        [DataMember(Name = "prefecture_code", Order = 4)]
        public string PrefectureCode { get; set; }

        /// <summary>
        /// 市区町村
        /// </summary>
        [DataMember(Name = "address1", Order = 5)]
        public string Address1 { get; set; }

        /// <summary>
        /// 丁目番地
        /// </summary>
        [DataMember(Name = "address2", Order = 6)]
        public string Address2 { get; set; }

        /// <summary>
        /// ビル名部屋番号
        /// </summary>
        [DataMember(Name = "address3", Order = 7)]
        public string Address3 { get; set; }

        /// <summary>
        /// 電話番号
        /// </summary>
        [DataMember(Name = "telephone", Order = 8)]
        public string Telephone { get; set; }

        /// <summary>
        /// 支援文書（通知する決算書の確認結果）
        /// </summary>
        [DataMember(Name = "adv_info", Order = 9)]
        public string AdvInfo { get; set; }
    }
}
