using Obtato.CommonApp.CCProxy.Communication.DTSmart.Operation;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// SmartOperation の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ISmartOperation : IDisposable
    {
        SmartOperationResult Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath);
    }
}
