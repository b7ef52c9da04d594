/*
 * Defines a data-contract request carrying a company token, a company ID and a trial flag,
 * serialized under snake_case member names.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// The namespace is set to empty, and the members leave EmitDefaultValue at its default, so
    /// null strings and a false TryFlag are still serialized.
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartShareSetRequestDto
    {
        /// <summary>
        /// heyaSummaryAPI のアクセストークン
        /// </summary>
        [DataMember(Name = "company_token")]
        public string CompanyToken { get; set; }

        /// <summary>
        /// 会社ID
        /// </summary>
        [DataMember(Name = "business_data_id")]
        public string BusinessDataID { get; set; }

        /// <summary>
        /// 試用フラグ
        /// </summary>
        [DataMember(Name = "try_flag")]
        public bool TryFlag { get; set; }
    }
}
