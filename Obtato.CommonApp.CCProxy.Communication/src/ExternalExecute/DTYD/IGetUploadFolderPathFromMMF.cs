using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// GetUploadFolderPathFromMMF の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IGetUploadFolderPathFromMMF : IDisposable
    {
        string Execute();
    }
}
