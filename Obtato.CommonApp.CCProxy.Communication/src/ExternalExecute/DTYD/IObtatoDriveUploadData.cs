using Obtato.CommonApp.CCProxy.Communication.DTYD.Waiting;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// ObtatoDriveUploadData の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IObtatoDriveUploadData : IDisposable
    {
        UpLoadDataResult Execute(IntPtr parent, string dataPath);
    }
}
