using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 契約状況(マイポータルAPI用)クラス
    /// </summary>
    [DataContract(Namespace = "", Name = "contract_info")]
    public class ContractInfoMyportal
    {
        /// <summary>
        /// 契約の種類
        /// </summary>
        [DataMember(Order = 0, Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// サービス識別ID
        /// </summary>
        [DataMember(Order = 1, Name = "svc_id", EmitDefaultValue = false)]
        public string SvcId { get; set; }

        /// <summary>
        /// メニュー識別ID
        /// </summary>
        [DataMember(Order = 2, Name = "svc_menu_id", EmitDefaultValue = false)]
        public string SvcMenuId { get; set; }

        /// <summary>
        /// 口座番号
        /// </summary>
        [DataMember(Order = 16, Name = "account_num", EmitDefaultValue = false)]
        public string AccountNum { get; set; }

        /// <summary>
        /// サポート期限/猶予終了日時
        /// </summary>
        [DataMember(Order = 18, Name = "support_status", EmitDefaultValue = false)]
        public string SupportStatus { get; set; }

        /// <summary>
        /// 商品タイプ
        /// </summary>
        [DataMember(Order = 21, Name = "product_type", EmitDefaultValue = false)]
        public string ProductType { get; set; }
    }
}
