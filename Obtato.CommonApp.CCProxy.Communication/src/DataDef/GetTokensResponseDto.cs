using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// GetTokens成功時 戻り値DTO
    /// </summary>
    [DataContract]
    public class GetTokensResponseDto
    {
        /// <summary>結果メッセージ (文字列) ※基本成功時は省略</summary>
        [DataMember(Name = "resultMessage")]
        public string ResultMessage { get; set; }

        /// <summary>アクセストークン</summary>
        [DataMember(Name = "accessToken")]
        public string AccessToken { get; set; }
        /// <summary>アクセストークン有効期限</summary>
        [DataMember(Name = "accessTokenExpiresAt")]
        public long ExpiresAt { get; set; }
        /// <summary>リフレッシュトークン</summary>
        [DataMember(Name = "refreshToken")]
        public string RefreshToken { get; set; }
        /// <summary>リフレッシュトークン有効期限</summary>
        [DataMember(Name = "refreshTokenExpiresAt")]
        public long RefreshExpiresAt { get; set; }
        /// <summary>トークンスコープ</summary>
        [DataMember(Name = "scopes")]
        public string[] Scopes { get; set; }
        /// <summary>UniID情報</summary>
        [DataMember(Name = "idToken")]
        public string IDToken { get; set; }
    }
}
