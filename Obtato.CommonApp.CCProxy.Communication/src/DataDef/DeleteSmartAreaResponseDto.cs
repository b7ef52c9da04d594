using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// スマート領域削除APIの応答です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class DeleteSmartAreaResponseDto
    {
        [DataMember(Name = "has_error", Order = 0)]
        public bool HasError { get; set; }

        [DataMember(Name = "error_code", Order = 1)]
        public string ErrorCode { get; set; }

        [DataMember(Name = "error_detail", Order = 2)]
        public string ErrorDetail { get; set; }

        [DataMember(Name = "result", Order = 3)]
        public Result Result { get; set; }
    }
}
