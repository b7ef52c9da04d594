using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Login
{
    /// <summary>
    /// LoginWorkflow の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ILoginWorkflow
    {
        Exception LoginException { get; }
        bool Execute(IntPtr handle, string obtatoID = null);
    }
}
