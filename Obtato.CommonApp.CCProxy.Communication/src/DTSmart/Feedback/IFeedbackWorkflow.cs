using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Feedback
{
    /// <summary>
    /// FeedbackWorkflow の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IFeedbackWorkflow
    {
        SmartFeedbackResult Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken);
    }
}
