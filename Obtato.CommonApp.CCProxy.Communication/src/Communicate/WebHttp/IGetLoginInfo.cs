using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// GetLoginInfo の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IGetLoginInfo
    {
        GetLoginInfoBizResult Execute(TokenInfo token);
    }
}
