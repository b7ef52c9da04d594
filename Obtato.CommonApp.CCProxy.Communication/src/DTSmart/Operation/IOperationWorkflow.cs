using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Operation
{
    /// <summary>
    /// OperationWorkflow の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IOperationWorkflow
    {
        SmartOperationResult Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath);
    }
}
