using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 契約状況(クラウド対応)クラス
    /// </summary>
    [DataContract(Namespace = "", Name = "contract_info")]
    public class ContractInfoMypage
    {
        /// <summary>
        /// 口座番号
        /// </summary>
        [DataMember(Order = 0, Name = "account_num", EmitDefaultValue = false)]
        public string AccountNum { get; set; }

        /// <summary>
        /// サポート状態
        /// </summary>
        [DataMember(Order = 2, Name = "support_status", EmitDefaultValue = false)]
        public string SupportStatus { get; set; }

        /// <summary>
        /// 商品タイプ
        /// </summary>
        [DataMember(Order = 5, Name = "product_type", EmitDefaultValue = false)]
        public string ProductType { get; set; }
    }
}
