using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// A-T取得 要求
    /// </summary>
    [DataContract]
    public class AccessTokenRequestDto
    {
        /// <summary>
        /// A-T取得要求
        /// </summary>
        [DataMember(Name = "request", Order = 0, EmitDefaultValue = false)]
        public AccessTokenRequest Request { get; set; }
    }
    /// <summary>
    /// A-T取得要求
    /// </summary>
    [DataContract]
    public class AccessTokenRequest
    {
        /// <summary>
        /// クライアントID
        /// </summary>
        [DataMember(Name = "client_id", Order = 0, EmitDefaultValue = false)]
        public string ClientId { get; set; }

        /// <summary>
        /// ObtatoID
        /// </summary>
        [DataMember(Name = "obtato_id", Order = 1, EmitDefaultValue = false)]
        public string ObtatoID { get; set; }

        /// <summary>
        /// ObtatoIDのパスワード
        /// </summary>
        [DataMember(Name = "password", Order = 2, EmitDefaultValue = false)]
        public string Password { get; set; }

        /// <summary>
        /// nonce
        /// </summary>
        [DataMember(Name = "nonce", Order = 3, EmitDefaultValue = false)]
        public string Nonce { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        [DataMember(Name = "state", Order = 4, EmitDefaultValue = false)]
        public string State { get; set; }
    }
}
