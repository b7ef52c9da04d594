using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// GetTokensエラー時 戻り値DTO
    /// </summary>
    [DataContract]
    public class GetTokensResponseErrorResponseDto
    {
        /// <summary>結果メッセージ (文字列) ※基本成功時は省略</summary>
        [DataMember(Name = "resultMessage")]
        public string ResultMessage { get; set; }
    }
}
