using Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// SmartLoadData の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ISmartLoadData : IDisposable
    {
        SmartLoadDataResult Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken);
    }
}
