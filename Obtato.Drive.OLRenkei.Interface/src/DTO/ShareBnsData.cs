/*
 * Holds one shared data entry: its type and id plus its contract-info and licence lists. The Order
 * values fix the element order when DataContractSerializer writes it inside ShareBnsDataList.
 */
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 共有データ情報
    /// </summary>
    [DataContract(Namespace = "", Name = "share_bns_data")]
    public class ShareBnsData
    {
        /// <summary>
        /// 共有データ種別
        /// </summary>
        [DataMember(Name = "bns_data_type", Order = 0)]
        public string BnsDataType { get; set; }

        /// <summary>
        /// 共有データのID（Basic事業所ID/CBASIC事業所ID）
        /// </summary>
        [DataMember(Name = "bns_data_id", Order = 1)]
        public string BnsDataId { get; set; }

        /// <summary>
        /// サービス契約情報リスト
        /// </summary>
        [DataMember(Name = "contract_info_list", Order = 2)]
        public ContractInfoListDest ContractInfoListDest { get; set; }

        /// <summary>
        /// ライセンスリスト
        /// </summary>
        [DataMember(Name = "licence_list", Order = 3)]
        public LicenceList LicenceList { get; set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public ShareBnsData()
        {
            // Creating the lists here lets code that builds an instance call Add without null
            // checks. DataContractSerializer does not run this constructor when it deserializes.
            ContractInfoListDest = new ContractInfoListDest();
            // So a received instance can still have null lists.
            LicenceList = new LicenceList();
        }
    }
}
