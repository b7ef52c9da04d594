using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;

    /// <summary>
    /// Client and own-office contract entries.
    /// </summary>
    public class dest_list : List<dest>
    {
    }

    /// <summary>
    /// Groups the company details, office details, shared contracts and licences for one office.
    /// </summary>
    public class dest
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 事業所企業情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public bns_info dest_bns_info { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 自社事業所情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public dest_info dest_info { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 共有事業所契約情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public share_bns_data_list share_bns_data_list { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// ライセンス情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public service_licence_list service_licence_list { get; set; }
    }

    /// <summary>
    /// IDs and codes are strings, so leading zeros in fixed-width values such as the 5-digit office
    /// code are kept.
    /// </summary>
    public class dest_info
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 広告主-自社事業所ID
        /// </summary>
        [DataMember]
        public string adv_dest_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 広告主基本アカウントID
        /// データフォーマット: 半角数字50文字以内
        /// </summary>
        [DataMember]
        public string adv_bns_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 自社事業所基本アカウントID
        /// データフォーマット: 半角数字50文字以内
        /// </summary>
        [DataMember]
        public string dest_bns_id { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 法人番号
        /// データフォーマット: 半角数字13文字
        /// </summary>
        [DataMember]
        public string hojin_number { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 自社事業所コード
        /// データフォーマット: 半角数字5文字
        /// </summary>
        [DataMember]
        public string adv_dest_code { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 自社事業所名
        /// データフォーマット: 文字列30文字以内
        /// </summary>
        [DataMember]
        public string adv_dest_name { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 自社事業所名かな
        /// データフォーマット: 文字列30文字以内
        /// </summary>
        [DataMember]
        public string adv_dest_name_kana { get; set; }
    }

    public class share_bns_data_list : List<share_bns_data>
    {
    }
}
