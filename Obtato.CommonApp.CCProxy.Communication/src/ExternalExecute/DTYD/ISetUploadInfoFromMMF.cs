using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// SetUploadInfoDataFromMMF の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ISetUploadInfoFromMMF : IDisposable
    {
        void Execute(IntPtr parent, string cacheFolderPath, ObtatoDriveUploadEvent.Status status = ObtatoDriveUploadEvent.Status.COMPLETE);
    }
}
