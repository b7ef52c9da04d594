using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// GetTokensリクエスト用DTO
    /// </summary>
    [DataContract]
    public class GetTokensRequestDto
    {
        /// <summary>
        /// 会計アプリの定義済みclientId
        /// </summary>
        [DataMember(Name = "clientId", Order = 0, EmitDefaultValue = true)]
        public string ClientId { get; set; }
        /// <summary>
        /// 会計アプリの定義済みclientSecret
        /// </summary>
        [DataMember(Name = "clientSecret", Order = 1, EmitDefaultValue = true)]
        public string ClientSecret { get; set; }

        /// <summary>
        /// スコープに基づき必要なパラメータを追加可能
        /// </summary>
        [DataMember(Name = "parameters", Order = 2, EmitDefaultValue = true)]
        public string Parameters { get; set; }

        /// <summary>
        /// 旧パッケージ弥生IDフラグ
        /// </summary>
        [DataMember(Name = "mypodt_oldspec_flag", Order = 3, EmitDefaultValue = true)]
        public int OldSpecFlag { get; set; }
    }
}
