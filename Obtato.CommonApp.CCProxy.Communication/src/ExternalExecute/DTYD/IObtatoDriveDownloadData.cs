using Obtato.CommonApp.CCProxy.Communication.DTYD;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// ObtatoDriveDownloadData の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IObtatoDriveDownloadData : IDisposable
    {
        ObtatoDriveDownloadDataResult Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct);
    }
}
