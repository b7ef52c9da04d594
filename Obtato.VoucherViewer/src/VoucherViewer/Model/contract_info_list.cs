/*
 * Mapping models for contract entries in the user-information API response: contract_info holds
 * each entry's fields as strings, and two identical list types wrap it, with contract_info_list
 * used by user_info and contract_info_list1 by user_bns_data.
 */
using System.Collections.Generic;

namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;
    
    public class contract_info_list : List<contract_info>
    {
    }

    public class contract_info_list1 : List<contract_info>
    {
    }

    public class contract_info
    {
        [DataMember]
        public string account_num { get; set; }

        [DataMember]
        public string support_type { get; set; }

        [DataMember]
        public string support_status { get; set; }

        [DataMember]
        public string support_msg { get; set; }

        [DataMember]
        public string support_limit { get; set; }

        [DataMember]
        public string product_type { get; set; }
    }
}
