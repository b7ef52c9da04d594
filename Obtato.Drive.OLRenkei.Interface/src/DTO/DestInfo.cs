using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 顧問先情報
    /// </summary>
    [DataContract(Namespace = "", Name = "dest_info")]
    public class DestInfo
    {
        /// <summary>
        /// 連携子ID
        /// </summary>
        [DataMember(Name = "adv_dest_id", Order = 0)]
        public string AdvDestId { get; set; }

        /// <summary>
        /// 連携親事業所ID
        /// </summary>
        [DataMember(Name = "adv_bns_id", Order = 1)]
        public string AdvBnsId { get; set; }

        /// <summary>
        /// 契約Basic接続事業所ID
        /// </summary>
        [DataMember(Name = "dest_bns_id", Order = 2)]
        public string DestBnsId { get; set; }

        /// <summary>
        /// 法人番号
        /// </summary>
        [DataMember(Name = "hojin_number", Order = 3)]
        public string HojinNumber { get; set; }

        /// <summary>
        /// 連携顧問先コード
        /// </summary>
        [DataMember(Name = "adv_dest_code", Order = 4)]
        public string AdvDestCode { get; set; }

        /// <summary>
        /// 連携顧問先名
        /// </summary>
        [DataMember(Name = "adv_dest_name", Order = 5)]
        public string AdvDestName { get; set; }

        /// <summary>
        /// 連携顧問先名カナ
        /// </summary>
        [DataMember(Name = "adv_dest_name_kana", Order = 6)]
        public string AdvDestNameKana { get; set; }

    }
}
