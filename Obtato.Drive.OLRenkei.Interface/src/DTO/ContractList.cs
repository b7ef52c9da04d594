/*
 * Data-contract types for XML with an empty namespace, where element names come from each
 * attribute's Name rather than the property name, and Order fixes element sequence. ContractList
 * and AdviserContractList serialize as lists whose items are wrapped in the ItemName element. Each
 * AdviserContract pairs a SvcContract with a BnsGrp.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// Each list entry is written as a contract_info element inside contract_info_list.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "contract_info_list", ItemName = "contract_info")]
    public class ContractList : List<ContractInfo>
    {
        public ContractList()
            : base()
        { }
    }

    [DataContract(Namespace = "", Name = "bns_grp")]
    public class BnsGrp
    {
        /// <summary>
        /// The lowercase property name does not matter on the wire, because Name fixes the element
        /// as type.
        /// </summary>
        [DataMember(Name = "type", Order = 0)]
        public string type { get; set; }

        [DataMember(Name = "bns_grp_id", Order = 1)]
        public string BnsGrpId { get; set; }

        [DataMember(Name = "bns_grp_name", Order = 2)]
        public string BnsGrpName { get; set; }

        [DataMember(Name = "bns_grp_name_kana", Order = 3)]
        public string BnsGrpNameKana { get; set; }

    }

    /// <summary>
    /// Each entry is written as an adviser_contract element.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "adviser_contract_list", ItemName = "adviser_contract")]
    public class AdviserContractList : List<AdviserContract>
    {
        public AdviserContractList() :
            base()
        { }
    }

    [DataContract(Namespace = "", Name = "adviser_contract")]
    public class AdviserContract
    {
        /// <summary>
        /// Order 0 and 1 write svc_contract before bns_grp.
        /// </summary>
        [DataMember(Name = "svc_contract", Order = 0)]
        public SvcContract SvcContract { get; set; }

        [DataMember(Name = "bns_grp", Order = 1)]
        public BnsGrp BnsGrp { get; set; }

    }

    [DataContract(Namespace = "", Name = "svc_contract")]
    public class SvcContract
    {
        [DataMember(Name = "type", Order = 0)]
        public string Type { get; set; }

        [DataMember(Name = "svc_id", Order = 1)]
        public string SvcId { get; set; }

        [DataMember(Name = "svc_contract_id", Order = 2)]
        public string SvcContractId { get; set; }
    }
}
