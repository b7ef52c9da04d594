namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ログイン情報取得の結果です。
    /// </summary>
    public class GetLoginInfoBizResult
    {
        public LoginInfo LoginInfo { get; set; }

        public UniIDAuthInfo UniIDAuthInfo { get; set; }
    }
}
