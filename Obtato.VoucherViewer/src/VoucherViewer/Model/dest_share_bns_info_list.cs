using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Target offices that an office shares data with.
    /// </summary>
    public class dest_share_bns_info_list : List<dest_share_bns_info>
    {
    }

    /// <summary>
    /// Same address fields as bns_info but none are required, and there are no fax, representative
    /// or business category fields.
    /// </summary>
    public class dest_share_bns_info
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 連携先企業ID
        /// データフォーマット: 
        /// 必須: 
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
        /// 必須: 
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
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_name_kana { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 郵便番号
        /// データフォーマット: 文字列7桁
        /// 必須: 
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
        /// 必須: 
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
        /// 必須: 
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
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string telephone { get; set; }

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
    }
}
