using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// マイポータルリクエストDto
    /// </summary>
    [DataContract]
    public class UinfoMyPortalRequestDto
    {
        /// <summary>
        /// サービスID
        /// </summary>
        [DataMember(Name = "svc_id", Order = 0, EmitDefaultValue = false)]
        public string ServiceId { get; set; }
    }
}
