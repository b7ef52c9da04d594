using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ライセンス情報クラス
    /// </summary>
    [DataContract(Namespace = "", Name = "licence")]
    public class Licence
    {
        /// <summary>
        /// ライセンスコード
        /// </summary>
        [DataMember(Order = 0, Name = "licence_code", EmitDefaultValue = false)]
        public string LicenceCode { get; set; }

        /// <summary>
        /// ライセンス状態
        /// </summary>
        [DataMember(Order = 1, Name = "licence_status", EmitDefaultValue = false)]
        public string LicenceStatus { get; set; }
    }
}
