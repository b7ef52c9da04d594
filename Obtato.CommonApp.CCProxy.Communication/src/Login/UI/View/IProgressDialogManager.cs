using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel;
using System.Windows;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// ProgressDialogManager の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IProgressDialogManager
    {
        void Show(IntPtr handle);
        bool Result { get; }
        bool IsLoggedIn { get; }
        Exception InnerException { get; }
    }
}
