using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// サービスライセンス
    /// </summary>
    [DataContract(Namespace = "", Name = "service_licence")]
    public class ServiceLicence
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

        /// <summary>
        /// 機能追加リスト
        /// </summary>
        [DataMember(Name = "add_func_list", Order = 2)]
        public AddFuncList AddFuncList { get; set; }
    }
}
