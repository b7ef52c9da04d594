using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ビジネスグループクラス
    /// </summary>
    [DataContract(Namespace = "", Name = "bns_grp")]
    public class BusinessGroup
    {
        /// <summary>
        /// ビジネスグループID
        /// </summary>
        [DataMember(Order = 0, Name = "bns_grp_id", EmitDefaultValue = false)]
        public string BnsGrpId { get; set; }

        /// <summary>
        /// ビジネスグループ名
        /// </summary>
        [DataMember(Order = 1, Name = "bns_grp_name", EmitDefaultValue = false)]
        public string BnsGrpName { get; set; }

        /// <summary>
        /// ビジネスグループ名（カナ）
        /// </summary>
        [DataMember(Order = 2, Name = "bns_grp_name_kana", EmitDefaultValue = false)]
        public string BnsGrpNameKana { get; set; }

        /// <summary>
        /// 代表者姓
        /// </summary>
        [DataMember(Order = 3, Name = "represent_last_name", EmitDefaultValue = false)]
        public string RepresentLastName { get; set; }

        /// <summary>
        /// 代表者名
        /// </summary>
        [DataMember(Order = 4, Name = "represent_first_name", EmitDefaultValue = false)]
        public string RepresentFirstName { get; set; }

        /// <summary>
        /// 代表者姓（カナ）
        /// </summary>
        [DataMember(Order = 5, Name = "represent_last_name_kana", EmitDefaultValue = false)]
        public string RepresentLastNameKana { get; set; }

        /// <summary>
        /// 代表名（カナ）
        /// </summary>
        [DataMember(Order = 6, Name = "represent_first_name_kana", EmitDefaultValue = false)]
        public string RepresentFirstNameKana { get; set; }

        /// <summary>
        /// 郵便番号
        /// </summary>
        [DataMember(Order = 7, Name = "post", EmitDefaultValue = false)]
        public string Post { get; set; }

        /// <summary>
        /// 都道府県 コード
        /// </summary>
        [DataMember(Order = 8, Name = "prefecture_cd", EmitDefaultValue = false)]
        public string PrefectureCd { get; set; }

        /// <summary>
        /// 番地１
        /// </summary>
        [DataMember(Order = 9, Name = "address1", EmitDefaultValue = false)]
        public string Address1 { get; set; }

        /// <summary>
        /// 番地２
        /// </summary>
        [DataMember(Order = 10, Name = "address2", EmitDefaultValue = false)]
        public string Address2 { get; set; }

        /// <summary>
        /// 番地３
        /// </summary>
        [DataMember(Order = 11, Name = "address3", EmitDefaultValue = false)]
        public string Address3 { get; set; }

        /// <summary>
        /// 電話番号
        /// </summary>
        [DataMember(Order = 12, Name = "tel", EmitDefaultValue = false)]
        public string Tel { get; set; }

        /// <summary>
        /// FAX番号
        /// </summary>
        [DataMember(Order = 13, Name = "fax", EmitDefaultValue = false)]
        public string Fax { get; set; }

        /// <summary>
        /// 組合情報
        /// </summary>
        [DataMember(Order = 14, Name = "ptnr_info", EmitDefaultValue = false)]
        public string PtnrInfo { get; set; }

        /// <summary>
        /// ビジネスグループ種別
        /// </summary>
        [DataMember(Order = 15, Name = "bns_type", EmitDefaultValue = false)]
        public string BnsType { get; set; }

        /// <summary>
        /// 導入状況
        /// </summary>
        [DataMember(Order = 16, Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// 決算業務状況
        /// </summary>
        [DataMember(Order = 17, Name = "accrued_status", EmitDefaultValue = false)]
        public string AccruedStatus { get; set; }

        /// <summary>
        /// 年末調整業務状況
        /// </summary>
        [DataMember(Order = 18, Name = "claim_status", EmitDefaultValue = false)]
        public string ClaimStatus { get; set; }

        /// <summary>
        /// 日々取引業務状況
        /// </summary>
        [DataMember(Order = 19, Name = "trade_status", EmitDefaultValue = false)]
        public string TradeStatus { get; set; }

        /// <summary>
        /// 請求書・支払管理業務状況
        /// </summary>
        [DataMember(Order = 20, Name = "transaction_status", EmitDefaultValue = false)]
        public string TransactionStatus { get; set; }

        /// <summary>
        /// 給与業務状況
        /// </summary>
        [DataMember(Order = 21, Name = "provide_status", EmitDefaultValue = false)]
        public string ProvideStatus { get; set; }

        /// <summary>
        /// 名称不明フラグ
        /// </summary>
        [DataMember(Order = 22, Name = "name_unknown_flag", EmitDefaultValue = false)]
        public string NameUnknownFlag { get; set; }

        /// <summary>
        /// 所在地不明フラグ
        /// </summary>
        [DataMember(Order = 23, Name = "address_unknown_flag", EmitDefaultValue = false)]
        public string AddressUnknownFlag { get; set; }

        /// <summary>
        /// メール不達フラグ
        /// </summary>
        [DataMember(Order = 24, Name = "mail_not_delivery_flag", EmitDefaultValue = false)]
        public string MailNotDeliveryFlag { get; set; }

        /// <summary>
        /// 連絡先電話番号
        /// </summary>
        [DataMember(Order = 25, Name = "contact_tel", EmitDefaultValue = false)]
        public string ContactTel { get; set; }

        /// <summary>
        /// 営営業業種コード
        /// </summary>
        [DataMember(Order = 26, Name = "business_category_type_id", EmitDefaultValue = false)]
        public string BusinessCategoryTypeId { get; set; }

        /// <summary>
        /// 営営業業種名
        /// </summary>
        [DataMember(Order = 27, Name = "business_category_type_name", EmitDefaultValue = false)]
        public string BusinessCategoryTypeName { get; set; }

        /// <summary>
        /// 営営業業態コード
        /// </summary>
        [DataMember(Order = 28, Name = "business_category_subtype_id", EmitDefaultValue = false)]
        public string BusinessCategorySubtypeId { get; set; }

        /// <summary>
        /// 営営業業態名
        /// </summary>
        [DataMember(Order = 29, Name = "business_category_subtype_name", EmitDefaultValue = false)]
        public string BusinessCategorySubtypeName { get; set; }

        /// <summary>
        /// 管理者フラグ
        /// </summary>
        [DataMember(Order = 30, Name = "admin_flag", EmitDefaultValue = false)]
        public string AdminFlag { get; set; }
    }
}
