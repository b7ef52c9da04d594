using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SendMessage
{
    /// <summary>
    /// MessageSender の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IMessageSender
    {
        bool Send<T>(T data, string processName) where T : class;
        bool Send(int message, string processName);
    }
}
