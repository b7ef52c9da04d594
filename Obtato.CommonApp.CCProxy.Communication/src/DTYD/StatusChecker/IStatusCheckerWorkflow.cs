using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.StatusChecker
{
    /// <summary>
    /// StatusCheckerWorkflow の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IStatusCheckerWorkflow
    {
        IsAvailableResult Execute();
    }
}
