using Obtato.CommonApp.CCProxy.Communication.DTSmart.Startup;
using Obtato.CommonApp.CCProxy.Communication.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// VoucherFileUpload の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IVoucherFileUpload : IDisposable
    {
        string Execute(IntPtr parent, string jsonData);
    }
}
