using Obtato.CommonApp.CCProxy.Communication.DTSmart.Startup;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// SmartStartup の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ISmartStartup : IDisposable
    {
        bool Execute(IntPtr parent, bool isFirst);
    }
}
