using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// GetTokens の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IGetTokens
    {
        GetTokensResponseDto Execute(string code, string redirectUri, string codeVerifier, int oldspecflag);
        GetTokensResponseDto Execute(string refreshToken, int oldspecflag);
    }
}
