using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.ShowWeb.View;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Windows;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// ShowWebWithAuth の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IShowWebWithAuth : IDisposable
    {
        void Execute(IntPtr parent, string url, bool showWaiting);
        void Execute(IntPtr parent, string url, bool showWaiting, bool isMisoca);
    }
}
