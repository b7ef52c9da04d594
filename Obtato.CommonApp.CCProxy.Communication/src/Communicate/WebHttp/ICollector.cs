using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// Collector の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ICollector
    {
        CollectorResponseDto Execute(string sendData);
    }
}
