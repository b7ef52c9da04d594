using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;
    
    /// <summary>
    /// List of office contract records under user_info.
    /// </summary>
    public class user_bns_data_list : List<user_bns_data>
    {
    }

    /// <summary>
    /// bns_data_id is a string even though it is documented as numeric.
    /// </summary>
    public class user_bns_data
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 事業所契約データ区分
        /// データフォーマット: 2桁以下
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_data_type { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 事業所契約データID
        /// データフォーマット: 数値型
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string bns_data_id { get; set; }

        /// <summary>
        /// ラベル: （2. 事業所契約情報）
        /// 
        /// 項目名: 
        /// 契約情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public contract_info_list1 contract_info_list { get; set; }

        /// <summary>
        /// ラベル: （3. ライセンス契約情報 (licence_list)）
        /// 
        /// 項目名: 
        /// ライセンス情報
        /// 必須: 
        /// </summary>
        [DataMember]
        public service_licence_list licence_list { get; set; }

        /// <summary>
        /// ラベル: の （4. 同期先事業所契約情報(dest_share_bns_info_list)）
        /// 
        /// 項目名: 
        /// 広告同期先の自社事業所情報リスト
        /// 必須: 
        /// </summary>
        [DataMember]
        public dest_share_bns_info_list dest_share_bns_info_list { get; set; }
    }
}
