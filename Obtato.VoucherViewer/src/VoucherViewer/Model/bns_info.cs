namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;

    /// <summary>
    /// Company record. dest.dest_bns_info reuses this type.
    /// </summary>
    public class bns_info
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 連携先企業ID
        /// データフォーマット: 
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 企業名
        /// データフォーマット: 文字列30桁以下
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 企業名かな
        /// データフォーマット: 文字列30桁以下
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_name_kana { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 代表者姓
        /// データフォーマット: 文字列10桁以下
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string represent_last_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 代表者名
        /// データフォーマット: 文字列10桁以下
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string represent_first_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 郵便番号
        /// データフォーマット: 文字列7桁
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string postal_code { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 都道府県コード
        /// データフォーマット: 文字列2桁
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string prefecture_code { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 市区町村/番地
        /// データフォーマット: 文字列30桁以下
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string address1 { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// ビル・マンション名/部屋番号
        /// データフォーマット: 文字列30桁以下
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string address2 { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 国名
        /// データフォーマット: 文字列20桁以下
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string address3 { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 電話番号
        /// データフォーマット: 文字列20桁以下
        /// 必須: ○
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string telephone { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// FAX番号
        /// データフォーマット: 文字列20桁以下
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string fax_no { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 広告情報
        /// データフォーマット: 文字列。ハイパーリンク情報
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string adv_info { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 事業形態区分コード
        /// 必須: 
        /// </summary>
        [DataMember]
        public string business_category_type_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 事業形態区分名称
        /// 必須: 
        /// </summary>
        [DataMember]
        public string business_category_type_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 業種区分コード
        /// 必須: 
        /// </summary>
        [DataMember]
        public string business_category_subtype_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 業種区分名称
        /// 必須: 
        /// </summary>
        [DataMember]
        public string business_category_subtype_name { get; set; }
    }
}
