/*
 * Mapping models for licence information in the API response: each service_licence carries a
 * licence code, a status and a list of add_func_list option entries, and service_licence_list is
 * used by user_info, user_bns_data and dest.
 */
using System;
using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;
    
    public class service_licence_list : List<service_licence>
    {
    }

    public class service_licence
    {
        [DataMember]
        public string licence_code { get; set; }

        [DataMember]
        public string licence_status { get; set; }

        [DataMember]
        public add_func_list_list add_func_list_list { get; set; }
    }

    public class add_func_list_list : List<add_func_list>
    {
    }

    /// <summary>
    /// One option-function entry; limit_number is nullable, so an absent limit deserializes as null
    /// rather than 0.
    /// </summary>
    public class add_func_list
    {
        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// オプション機能名
        /// 必須: 
        /// </summary>
        [DataMember]
        public string add_func_code { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// オプション機能制限数
        /// 必須: 
        /// </summary>
        [DataMember]
        public Nullable<int> limit_number { get; set; }

        /// <summary>
        /// ラベル: 
        /// 
        /// 項目名: 
        /// 従量課金ステータス
        /// データフォーマット: 半角英字1文字
        /// 必須: 
        /// 単位: 
        /// 適合条件: 
        /// </summary>
        [DataMember]
        public string pay_per_use_flag { get; set; }
    }
}
