using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Net;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting
{
    /// <summary>
    /// WaitingWorkflow の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IWaitingWorkflow
    {
        SmartOperationResult Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken,
            SmartOperationOption optionString = null, string bumonDataPath = null);
        void SmartRelation(object args);
        void SmartDesktop(object args);
    }
}
