/*
 * Entry points with scripted behavior, built on NullEntryPoint. One starts a child before waiting,
 * and one reports Run and Shutdown as text lines on a named pipe. Two others fail, one from Run
 * and one from its constructor, with an exception type that nothing else throws.
 */
using System;
using System.Threading;
using System.IO.Pipes;
using System.IO;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    class ParentProcessEntryPoint : NullEntryPoint
    {
        private readonly IProcess _child;

        public ParentProcessEntryPoint(IProcess child)
            : base()
        {
            _child = child;
        }

        public override int Run()
        {
            // The child is started before this entry point blocks in base.Run.
            _child.Start();
            return base.Run();
        }
    }

    /// <summary>
    /// 名前付きパイプ経由で呼び出しを通知するエントリポイント
    /// </summary>
    class PipedEntryPoint : NullEntryPoint, IDisposable
    {
        public static readonly string PipeName = "{C324FB2B-758B-4BBE-A0EA-96B84697F357}";

        public override int Run()
        {
            // The pipe server waits on a pool thread, so Run enters base.Run at once. "RunInvoked"
            // is written only after a client connects.
            ThreadPool.QueueUserWorkItem(s =>
            {
                _ps = new NamedPipeServerStream(PipeName);
                _ps.WaitForConnection();
                _sw = new StreamWriter(_ps);
                _sw.AutoFlush = true;
                _sw.WriteLine("RunInvoked");
            });
            return base.Run();
        }

        public override void Shutdown(int exitCode)
        {
            // "ShutdownInvoked" is sent only if the pool thread has already created the pipe.
            if (_ps != null)
            {
                _sw.WriteLine("ShutdownInvoked");
            }
            base.Shutdown(exitCode);
        }

        NamedPipeServerStream _ps;
        StreamWriter _sw;

        public PipedEntryPoint()
            : base()
        {
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            if (_sw != null) _sw.Dispose();
            if (_ps != null) _ps.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// 未知の例外を放り投げる
    /// </summary>
    class UnknownException : Exception
    {
        public UnknownException() : base() { }

    }
    class AbnormalTerminationEntryPoint : NullEntryPoint
    {
        public override int Run()
        {
            // Run throws instead of calling base.Run, so Ready is never raised and the host's
            // Start fails with this exception.
            throw new UnknownException();
        }

        public AbnormalTerminationEntryPoint()
            : base()
        {
        }
    }
    class AbnormalTerminationBeforeRunEntryPoint : NullEntryPoint
    {
        public AbnormalTerminationBeforeRunEntryPoint()
            : base()
        {
            // Throws during construction, so the ProcessHost that creates this entry point fails
            // in its own constructor.
            throw new UnknownException();
        }

        public override int Run()
        {
            return 0;
        }
    }
}
