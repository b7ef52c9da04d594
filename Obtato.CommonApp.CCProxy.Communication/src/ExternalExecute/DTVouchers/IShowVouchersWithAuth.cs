using Obtato.CommonApp.CCProxy.Communication.DTVouchers;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTVouchers
{
    /// <summary>
    /// ShowVouchersWithAuth の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IShowVouchersWithAuth : IDisposable
    {
        ShowVouchersWithAuthResult Execute(IntPtr parent, Guid jigyoshoToken);
    }
}
