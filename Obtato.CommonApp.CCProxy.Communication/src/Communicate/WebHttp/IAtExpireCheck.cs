using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// アクセストークン有効期限チェックインターフェース
    /// </summary>
    public interface IAtExpireCheck
    {
        /// <summary>
        /// 有効期限チェック実行
        /// </summary>
        /// <param name="accessToken">A-Tトークン文字列</param>
        /// <returns>有効期限チェック結果情報</returns>
        AccessTokenExpireResponseDto Execute(string accessToken);
    }
}
