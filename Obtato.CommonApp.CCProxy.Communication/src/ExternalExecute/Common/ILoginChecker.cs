using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// LoginChecker の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ILoginChecker : IDisposable
    {
        bool IsLoggedIn();
    }
}
