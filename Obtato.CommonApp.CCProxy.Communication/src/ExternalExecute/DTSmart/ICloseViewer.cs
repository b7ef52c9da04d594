using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// CloseViewer の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ICloseViewer : IDisposable
    {
        CloseViewerResult Execute(IntPtr parent);
    }
}
