using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 利用状況収集APIの応答です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class CollectorResponseDto
    {
        [DataMember(Name = "status", Order = 0)]
        public string Status { get; set; }
    }
}
