using Obtato.CommonApp.CCProxy.Communication.DTYD;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// ObtatoDriveRenameData の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IObtatoDriveRenameData : IDisposable
    {
        ObtatoDriveRenameDataResult Execute(IntPtr parent, string oldDataPath, string newDataPath);
    }
}
