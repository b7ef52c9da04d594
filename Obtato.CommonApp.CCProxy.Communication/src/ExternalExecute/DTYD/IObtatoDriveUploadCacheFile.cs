using Obtato.CommonApp.CCProxy.Communication.DTYD;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// ObtatoDriveUploadCacheFile の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IObtatoDriveUploadCacheFile : IDisposable
    {
        ObtatoDriveUploadCacheFileResult Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList);
    }
}
