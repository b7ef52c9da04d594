using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 契約状況(マイポータルAPI用)クラス
    /// </summary>
    [DataContract(Namespace = "", Name = "contract_info")]
    public class ContractInfoDestMyportal
    {
        /// <summary>
        /// 口座番号
        /// </summary>
        [DataMember(Order = 15, Name = "account_num", EmitDefaultValue = false)]
        public string AccountNum { get; set; }

        /// <summary>
        /// サポートタイプ
        /// </summary>
        [DataMember(Order = 16, Name = "support_type", EmitDefaultValue = false)]
        public string SupportType { get; set; }

        /// <summary>
        /// サポート期限
        /// </summary>
        [DataMember(Order = 17, Name = "support_status", EmitDefaultValue = false)]
        public string SupportStatus { get; set; }

        /// <summary>
        /// 商品タイプ
        /// </summary>
        [DataMember(Order = 20, Name = "product_type", EmitDefaultValue = false)]
        public string ProductType { get; set; }
    }
}
