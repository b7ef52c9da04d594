using System;

namespace Obtato.IxroTo.BizLogic.Client
{
    /// <summary>
    /// Windows Management Instrumentation サービスが使えず、この PC の情報を読めなかったときの例外です。
    /// </summary>
    [Serializable]
    public class WMINotRunningException : Exception
    {
        public WMINotRunningException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
