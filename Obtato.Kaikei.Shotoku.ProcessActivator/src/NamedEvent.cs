using System;
using System.IO;
using System.Threading;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// プロセス間で共有する名前付きの手動リセットイベントです（<see cref="ProcessBase"/>が使う操作のみ）。
    /// Windowsでは名前付き<see cref="EventWaitHandle"/>そのものです。Mono(Unix)は名前付きイベントを
    /// プロセス間で共有しないため、一時フォルダのマーカーファイルで代わりをします（Setしたら戻しません）。
    /// </summary>
    class NamedEvent
    {
        private readonly EventWaitHandle _handle;
        private readonly string _file;

        public NamedEvent(string name)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                _file = Path.Combine(Path.GetTempPath(), name);
            }
            else
            {
                _handle = new EventWaitHandle(false, EventResetMode.ManualReset, name);
            }
        }

        public void Set()
        {
            if (_handle != null)
            {
                _handle.Set();
                return;
            }
            File.WriteAllText(_file, string.Empty);
        }

        public bool WaitOne(int millisecondsTimeout)
        {
            if (_handle != null)
            {
                return _handle.WaitOne(millisecondsTimeout);
            }
            int start = Environment.TickCount;
            while (!File.Exists(_file))
            {
                if (millisecondsTimeout != Timeout.Infinite && Environment.TickCount - start >= millisecondsTimeout)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        public void Close()
        {
            if (_handle != null)
            {
                _handle.Close();
                return;
            }
            try
            {
                File.Delete(_file);
            }
            catch (IOException)
            {
            }
        }
    }
}
