using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SendMessage
{
    /// <summary>
    /// MessageReciever の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IMessageReciever
    {
        T Recieve<T>(IntPtr lParam) where T : class;
    }
}
