using Microsoft.Win32.SafeHandles;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTYD.Utility;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Waiting
{
    /// <summary>
    /// WaitingWorkflow の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IWaitingWorkflow
    {
        UpLoadDataResult Execute(IntPtr parent, String dataPath);
        void ObtatoDriveUpload(Object args);
    }
}
