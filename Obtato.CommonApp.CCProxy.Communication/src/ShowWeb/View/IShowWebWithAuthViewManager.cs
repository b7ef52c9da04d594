using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;
using Obtato.CommonApp.CCProxy.Communication.ShowWeb.ViewModel;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ShowWeb.View
{
    /// <summary>
    /// ShowWebWithAuthViewManager の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IShowWebWithAuthViewManager
    {
        void Show(IntPtr handle);
        Action ThreadAction { get; set; }
    }
}
