using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 顧問先情報
    /// </summary>
    [DataContract(Namespace = "", Name = "dest")]
    public class Dest
    {
        /// <summary>
        /// 顧問先事業所情報
        /// </summary>
        [DataMember(Name = "dest_bns_info", Order = 0)]
        public DestBnsInfo DestBnsInfo { get; set; }

        /// <summary>
        /// 顧問先情報
        /// </summary>
        [DataMember(Name = "dest_info", Order = 1)]
        public DestInfo DestInfo { get; set; }

        /// <summary>
        /// 共有データ情報
        /// </summary>
        [DataMember(Name = "share_bns_data_list", Order = 2)]
        public ShareBnsDataList ShareBnsDataList { get; set; }

        /// <summary>
        /// サービスライセンスリスト
        /// </summary>
        [DataMember(Name = "service_licence_list", Order = 3)]
        public ServiceLicenceList ServiceLicenceList { get; set; }
    }
}
