/*
 * Describes one block of shared business data: type and ID strings plus contract and licence
 * lists. Its post-deserialize hook replaces a missing list with an empty one, so callers can
 * enumerate both lists after deserialization without null checks.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 共有ビジネスデータクラス
    /// </summary>
    [DataContract(Namespace = "", Name = "share_bns_data")]
    public class ShareBnsData
    {
        /// <summary>
        /// ビジネス情報種別
        /// </summary>
        [DataMember(Order = 0, Name = "bns_data_type", EmitDefaultValue = false)]
        public string BnsDataType { get; set; }

        /// <summary>
        /// ビジネス情報
        /// </summary>
        [DataMember(Order = 1, Name = "bns_data_id", EmitDefaultValue = false)]
        public string BnsDataId { get; set; }

        /// <summary>
        /// 契約状況リスト
        /// </summary>
        [DataMember(Order = 2, Name = "contract_info_list", EmitDefaultValue = false)]
        public ContractInfoListDestMyportal ContractInfoList { get; set; }

        /// <summary>
        /// ライセンス情報リスト
        /// </summary>
        [DataMember(Order = 3, Name = "licence_list", EmitDefaultValue = false)]
        public LicenceList LicenceList { get; set; }

        /// <summary>
        /// 逆シリアル化後コールバック
        /// </summary>
        /// <param name="context">コンテキスト</param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // A payload without contract_info_list or licence_list leaves that property null,
            // because the type assigns no default. Each list is checked separately, so a list that
            // is present is kept while a missing one becomes empty.
            if (this.ContractInfoList == null)
            {
                this.ContractInfoList = new ContractInfoListDestMyportal();
            }
            if (this.LicenceList == null)
            {
                this.LicenceList = new LicenceList();
            }
        }
    }
}
