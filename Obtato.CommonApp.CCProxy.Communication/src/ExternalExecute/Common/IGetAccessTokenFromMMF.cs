using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// GetAccessTokenFromMMF の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IGetAccessTokenFromMMF : IDisposable
    {
        UniIDAuthInfo Execute(IntPtr parent);
        UniIDAuthInfo Execute();
    }
}
