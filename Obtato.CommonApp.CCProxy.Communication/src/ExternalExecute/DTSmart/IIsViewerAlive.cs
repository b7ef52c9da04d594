using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// IsViewerAlive の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IIsViewerAlive : IDisposable
    {
        IsViewerAliveResult Execute(IntPtr parent);
    }
}
