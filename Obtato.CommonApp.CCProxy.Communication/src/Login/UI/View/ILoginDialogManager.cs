using Microsoft.Web.WebView2.Core;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.Login.Utility;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// LoginDialogManager の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ILoginDialogManager
    {
        void Show(IntPtr handle);
        bool Cancelled { get; }
        DataDef.AuthCodeInfo AuthCodeInfo { get; }
    }
}
