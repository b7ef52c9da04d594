using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// アクセストークン取得
    /// </summary>
    public interface IGetAccessToken
    {
        /// <summary>
        /// アクセストークン取得
        /// </summary>
        /// <param name="obtatoId">ObtatoID</param>
        /// <param name="password">パスワード</param>
        /// <returns>アクセストークン取得結果情報</returns>
        AccessTokenResponseDto Execute(string obtatoId, string password);
    }
}
