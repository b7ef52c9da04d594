using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// ライセンス情報
    /// </summary>
    [DataContract(Namespace = "", Name="licence")]
    public class Licence
    {
        /// <summary>
        /// ライセンスコード
        /// </summary>
        [DataMember(Name = "licence_code", Order = 0)]
        public string LicenceCode { get; set; }

        /// <summary>
        /// ライセンスステータス
        /// </summary>
        [DataMember(Name = "licence_status", Order = 1)]
        public string LicenceStatus { get; set; }
    }
}
