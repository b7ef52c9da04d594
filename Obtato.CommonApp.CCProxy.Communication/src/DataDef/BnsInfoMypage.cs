using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ビジネス情報クラス (マイポータルAPI用)
    /// </summary>
    [DataContract(Namespace = "", Name = "bns_info")]
    public class BnsInfoMypage
    {
        /// <summary>
        /// ビジネス名称
        /// </summary>
        [DataMember(Order = 1, Name = "bns_name", EmitDefaultValue = false)]
        public string BnsName { get; set; }

        /// <summary>
        /// 広告情報
        /// </summary>
        [DataMember(Order = 12, Name = "adv_info", EmitDefaultValue = false)]
        public string AdvInfo { get; set; }
    }
}
