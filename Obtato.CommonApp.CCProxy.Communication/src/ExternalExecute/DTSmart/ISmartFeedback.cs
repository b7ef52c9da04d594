using Obtato.CommonApp.CCProxy.Communication.DTSmart.Feedback;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart
{
    /// <summary>
    /// SmartFeedback の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ISmartFeedback : IDisposable
    {
        SmartFeedbackResult Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken);
    }
}
