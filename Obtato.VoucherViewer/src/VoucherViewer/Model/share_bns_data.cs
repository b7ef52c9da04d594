namespace Obtato.VoucherViewer.Model
{
    // API仕様へMapping用Model
    using System.Runtime.Serialization;

    /// <summary>
    /// 共有事業所契約情報
    /// </summary>
    public class share_bns_data
    {
        /// <summary>
        /// 業務データ種別
        /// </summary>
        [DataMember]
        public string bns_data_type { get; set; }

        /// <summary>
        /// ライセンス情報
        /// </summary>
        [DataMember]
        public licence_list licence_list { get; set; }
    }
}
