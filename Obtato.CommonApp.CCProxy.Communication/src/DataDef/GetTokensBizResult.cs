namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// GetTokens実行結果
    /// </summary>
    public class GetTokensBizResult
    {
        /// <summary>弥生ID用トークン情報</summary>
        public TokenInfo TokenInfo { get; set; }
        /// <summary>UniID認証情報</summary>
        public UniIDAuthInfo UniIDAuthInfo { get; set; }
    }
}
