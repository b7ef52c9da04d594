using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 取引先情報クラス（マイポータルAPI用）
    /// </summary>
    [DataContract(Namespace = "", Name = "dest_info")]
    public class DestInfo 
    {
        /// <summary>
        /// 広告配信先：コード
        /// </summary>
        [DataMember(Order = 4, Name = "adv_dest_code", EmitDefaultValue = false)]
        public string AdvDestCode { get; set; }


        /// <summary>
        /// 広告配信先：名称
        /// </summary>
        [DataMember(Order = 5, Name = "adv_dest_name", EmitDefaultValue = false)]
        public string AdvDestName { get; set; }
    }
}
