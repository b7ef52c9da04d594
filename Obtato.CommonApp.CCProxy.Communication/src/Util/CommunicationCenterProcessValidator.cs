using System.Diagnostics;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// 実行中のプロセスがコミュセン自身かを判定します。
    /// </summary>
    public interface ICommunicationCenterProcessValidator
    {
        bool IsCommunicationProcess { get; }
    }

    public class CommunicationCenterProcessValidator : ICommunicationCenterProcessValidator
    {
        public bool IsCommunicationProcess
        {
            get { return Process.GetCurrentProcess().ProcessName == Resources.CCProcessName; }
        }
    }
}
