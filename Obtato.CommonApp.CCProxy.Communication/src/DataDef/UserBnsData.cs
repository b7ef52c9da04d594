/*
 * Describes one business data entry of the user's own site: type and ID strings, its contract
 * list, its licence list and the businesses it is shared with. It appears as an element of
 * UserBnsDataList under UInfoAR. Its post-deserialize hook makes sure all three lists exist
 * afterwards.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ユーザビジネスデータクラス
    /// </summary>
    [DataContract(Namespace = "", Name = "user_bns_data")]
    public class UserBnsData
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
        public ContractInfoListMyportal ContractInfoList { get; set; }

        /// <summary>
        /// ライセンス情報リスト
        /// </summary>
        [DataMember(Order = 3, Name = "licence_list", EmitDefaultValue = false)]
        public LicenceList LicenceList { get; set; }

        /// <summary>
        /// 共有先ビジネス情報
        /// </summary>
        [DataMember(Order = 4, Name = "dest_share_bns_info_list", EmitDefaultValue = false)]
        public DestShareBnsInfoList DestShareBnsInfoList { get; set; }

        /// <summary>
        /// 逆シリアル化後コールバック
        /// </summary>
        /// <param name="context">コンテキスト</param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // Each list is replaced only when it is null, so elements read from the payload are
            // kept, and a payload with none of the three lists still ends with three empty ones.
            // Instances created with new do not run this hook and keep null lists.
            if (this.ContractInfoList == null)
            {
                this.ContractInfoList = new ContractInfoListMyportal();
            }
            if (this.DestShareBnsInfoList == null)
            {
                this.DestShareBnsInfoList = new DestShareBnsInfoList();
            }
            if (this.LicenceList == null)
            {
                this.LicenceList = new LicenceList();
            }
        }
    }
}
