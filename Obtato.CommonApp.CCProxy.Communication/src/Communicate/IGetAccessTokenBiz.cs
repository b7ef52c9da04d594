using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// アクセストークン取得ビジネスインタフェースクラス
    /// </summary>
    public interface IGetAccessTokenBiz
    {
        /// <summary>
        /// アクセストークン取得実行
        /// </summary>
        /// <param name="obtatoId">ObtatoID</param>
        /// <param name="password">パスワード</param>
        /// <returns>アクセストークン取得結果情報</returns>
        GetAccessTokenBizResult Execute(string obtatoId, string password);
    }
}
