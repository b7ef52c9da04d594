using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// A-T取得 結果
    /// </summary>
    [DataContract]
    public class AccessTokenResponseDto
    {
        /// <summary>
        /// A-T取得トークン
        /// </summary>
        [DataMember(Name = "token")]
        public TokenDto Token { get; set; }
    }

    /// <summary>
    /// A-Tトークン
    /// </summary>
    [DataContract]
    public class TokenDto
    {
        /// <summary>
        /// A-Tコード
        /// </summary>
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// A-T有効期間
        /// </summary>
        [DataMember(Name = "expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// ID-Tコード
        /// </summary>
        [DataMember(Name = "id_token")]
        public string IDToken { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        [DataMember(Name = "state")]
        public string State { get; set; }
    }
    /// <summary>
    /// A-T取得 エラー 結果
    /// </summary>
    [DataContract]
    public class AccessTokenErrorResponseDto
    {
        /// <summary>
        /// エラー情報
        /// </summary>
        [DataMember(Name = "error")]
        public string Error { get; set; }

        /// <summary>
        /// エラー詳細
        /// </summary>
        [DataMember(Name = "error_detail")]
        public string ErrorDetail { get; set; }
    }
}
