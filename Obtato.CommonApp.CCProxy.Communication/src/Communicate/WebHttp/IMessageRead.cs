using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Collections.Generic;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// MessageRead の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IMessageRead
    {
        MessageReadResponseDto Execute(IEnumerable<int> ids, IEnumerable<string> personalids, string accessToken);
    }
}
