using Obtato.CommonApp.CCProxy.Communication.DTYD;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// ObtatoDriveRefreshCacheFile の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IObtatoDriveRefreshCacheFile : IDisposable
    {
        ObtatoDriveRefreshCacheFileResult Execute(IntPtr parent, string dataPath);
    }
}
