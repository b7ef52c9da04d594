using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 顧問先事業所情報
    /// </summary>
    [DataContract(Namespace = "", Name = "dest_bns_info")]
    public class DestBnsInfo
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
        /// 事業所名（フリガナ）
        /// </summary>
        [DataMember(Name = "bns_name_kana", Order = 2)]
        public string BnsNameKana { get; set; }

        /// <summary>
        /// 代表者姓
        /// </summary>
        [DataMember(Name = "represent_last_name", Order = 3)]
        public string RepresentLastName { get; set; }

        /// <summary>
        /// 代表者名
        /// </summary>
        [DataMember(Name = "represent_first_name", Order = 4)]
        public string RepresentFirstName { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        [DataMember(Name = "postal_code", Order = 5)]
        public string PostalCode { get; set; }


        /// <summary>
        /// 都道府県コード
        /// </summary>
        [DataMember(Name = "prefecture_code", Order = 6)]
        public string PrefectureCode { get; set; }

        /// <summary>
        /// 市区町村
        /// </summary>
        [DataMember(Name = "address1", Order = 7)]
        public string Address1 { get; set; }

        /// <summary>
        /// 丁目番地
        /// </summary>
        [DataMember(Name = "address2", Order = 8)]
        public string Address2 { get; set; }

        /// <summary>
        /// ビル名部屋番号
        /// </summary>
        [DataMember(Name = "address3", Order = 9)]
        public string Address3 { get; set; }

        /// <summary>
        /// 電話番号
        /// </summary>
        [DataMember(Name = "telephone", Order = 10)]
        public string Telephone { get; set; }

        /// <summary>
        /// FAX番号
        /// </summary>
        [DataMember(Name = "fax_no", Order = 11)]
        public string FaxNo { get; set; }

        /// <summary>
        /// 支援文書（通知する決算書の確認結果）
        /// </summary>
        [DataMember(Name = "adv_info", Order = 12)]
        public string AdvInfo { get; set; }

        /// <summary>
        /// 事業所区分ID
        /// </summary>
        [DataMember(Name = "business_category_type_id", Order = 13)]
        public string BusinessCategoryTypeId { get; set; }

        /// <summary>
        /// 事業所区分IDの名前（個人・法人）
        /// </summary>
        [DataMember(Name = "business_category_type_name", Order = 14)]
        public string BusinessCategoryTypeName { get; set; }

        /// <summary>
        /// 事業所区分サブID
        /// </summary>
        [DataMember(Name = "business_category_subtype_id", Order = 15)]
        public string BusinessCategorySubtypeId { get; set; }

        /// <summary>
        /// 事業所区分サブIDの名前（内・普・列）
        /// </summary>
        [DataMember(Name = "business_category_subtype_name", Order = 16)]
        public string BusinessCategorySubtypeName { get; set; }
    }
}
