using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// NUIMessages の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface INUIGetMessages
    {
        MessagesResponseDto Execute(InstalledProducts installedProducts);
    }
}
