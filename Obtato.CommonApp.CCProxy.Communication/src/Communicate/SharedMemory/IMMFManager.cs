using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory
{
    /// <summary>
    /// MMFManager の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IMMFManager : IDisposable
    {
        bool Setup<T>() where T : struct;
        bool Open();
        bool WriteOpen();
        bool IsExist();
        T Read<T>() where T : struct;
        void Write<T>(T data) where T : struct;
    }
}
