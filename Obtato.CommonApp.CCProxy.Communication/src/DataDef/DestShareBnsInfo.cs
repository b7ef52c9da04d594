using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 共有先ビジネスリストクラス
    /// </summary>
    [DataContract(Namespace = "", Name = "dest_share_bns")]
    public class DestShareBnsInfo
    {
        /// <summary>
        /// ビジネスID
        /// bns_id = 共有先ビジネスID
        /// </summary>
        [DataMember(Order = 0, Name = "bns_id", EmitDefaultValue = false)]
        public string BnsId { get; set; }

        /// <summary>
        /// ビジネス名称
        /// bns_name = 共有先ビジネス名称
        /// </summary>
        [DataMember(Order = 1, Name = "bns_name", EmitDefaultValue = false)]
        public string BnsName { get; set; }

        /// <summary>
        /// 広告情報
        /// </summary>
        [DataMember(Order = 9, Name = "adv_info", EmitDefaultValue = false)]
        public string AdvInfo { get; set; }
    }
}
