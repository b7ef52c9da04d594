/*
 * Shared base for both sides of a started process: the client that launches it and the host that
 * runs it. The state is kept in named system events, one per ProcessState value and keyed by the
 * session ID, so both processes see the same state without making remoting calls. A named mutex
 * with the same key serializes reads and writes. Setting a state signals its own event and every
 * earlier one, and reading the state returns the highest signalled one, so the state only moves
 * forward.
 */
using System;
using System.Threading;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using log4net;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// ホストサイド／クライアントサイドのプロセスにおける基底クラスです。
    /// </summary>
    public abstract class ProcessBase : MarshalByRefObject, IProcess, IDisposable
    {
        /// <summary>
        /// ログ機能を取得します。
        /// </summary>
        protected static readonly ILog log = Logger.Logger.GetLogger();

        /// <summary>
        /// アプリケーション名を取得します。
        /// </summary>
        public abstract string AppName { get; }

        /// <summary>
        /// 親プロセスが終了したら終了するかどうかを取得します。
        /// </summary>
        public abstract bool ExitOnParentExited { get; }

        /// <summary>
        /// プロセスを起動します。
        /// </summary>
        public abstract void Start();

        /// <summary>
        /// プロセスをシャットダウンします。
        /// </summary>
        /// <param name="exitCode">終了コード</param>
        public abstract void Shutdown(int exitCode);

        /// <summary>
        /// 終了コードを取得します。
        /// </summary>
        public abstract int ExitCode { get; }

        /// <summary>
        /// このプロセスドメインで型を生成するためのオブジェクトです。
        /// </summary>
        public abstract IActivator Activator { get; }

        /// <summary>
        /// Lets the given process bring its window to the foreground. The client and the host each
        /// call it with the other's process ID when ProcessParam.AllowSetForegroundWindow is set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        protected static extern bool AllowSetForegroundWindow(int dwProcessId);

        protected readonly ProcessParam _param;
        private readonly NamedEvent[] _event;
        private Mutex _lockState;

        protected string ActivatorName
        {
            // The host publishes under this name and the client connects to it, so both sides
            // derive the same IPC port from the shared session ID.
            get { return "Activator_IProcess_" + _param.SessionID; }
        }

        /// <summary>
        /// ProcessBaseを生成します。
        /// </summary>
        /// <param name="initialiState">初期状態</param>
        public ProcessBase(ProcessState initialiState)
            : this(initialiState, new ProcessParam(Guid.NewGuid()))
        {
        }
        /// <summary>
        /// Both sides must use the same SessionID. Otherwise the mutex and event names differ, and
        /// neither side sees the other's state.
        /// </summary>
        public ProcessBase(ProcessState initialiState, ProcessParam param)
        {
            _param = param;

            _lockState = new Mutex(false, "ProcessBase_Mutex_" + _param.SessionID);
            // The events are kept in the order Enum.GetValues returns the states, and State and
            // WaitFor index them by each state's integer value. Each event is named
            // "ProcessBase_Event_{state}_{sessionID}".
            _event = Enum.GetValues(typeof(ProcessState))
                .Cast<ProcessState>()
                .Select(ps => string.Format("ProcessBase_Event_{0}_{1}", ps, _param.SessionID))
                .Select(evtName => new NamedEvent(evtName))
                .ToArray();

            // Setting the initial state only adds signals. If a process in the same session has
            // already moved further, this does not move the state back.
            State = initialiState;
        }

        ~ProcessBase()
        {
            Dispose(false);
        }

        private bool _disposed;
        protected int _pid;
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Only explicit disposal closes the event handles; the finalizer path just
                    // marks the object as disposed.
                    Array.ForEach(_event, evt => evt.Close());
                    System.GC.SuppressFinalize(this);
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// プロセス開始状態を取得します。
        /// </summary>
        public ProcessState State
        {
            get
            {
                // After disposal the event handles may be closed, so the getter reports Exited
                // instead of touching them.
                if (_disposed)
                {
                    return ProcessState.Exited;
                }
                try
                {
                    _lockState.WaitOne();

                    // Scans from the last state down and returns the first signalled one. For
                    // example, with events 0, 1 and 2 set, it returns state 2.
                    for (int i = _event.Length-1; i >= 0; i--)
                    {
                        if (_event[i].WaitOne(0))
                        {
                            return (ProcessState)i;
                        }
                    }
                    // Reached only when no event is signalled at all.
                    return ProcessState.NotStarted;
                }
                finally
                {
                    _lockState.ReleaseMutex();
                }
            }
            protected set
            {
                if (_disposed)
                {
                    // Writes after disposal are dropped silently.
                    return;
                }

                try
                {
                    _lockState.WaitOne();
                    log.DebugFormat("pid={0}, state={1}", _pid, value);

                    //enumがindex順に並んでいることはenum比較を行っている以上、前提としてしまう。
                    for (int i = 0; i <= (int)value; i++)
                    {
                        // Events are never reset here, so setting an earlier state after a later
                        // one still leaves the later state reported.
                        _event[i].Set();
                    }
                }
                finally
                {
                    _lockState.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// プロセスが指定した状態になるまで、指定した時間内で待機します。
        /// </summary>
        /// <param name="state"></param>
        /// <param name="millisecondsTimeout"></param>
        /// <returns></returns>
        public bool WaitFor(ProcessState state, int millisecondsTimeout)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // Only an unbounded wait is logged.
            if (millisecondsTimeout == -1)
            {
                log.DebugFormat("pid={0}, state={1}", _pid, state);
            }

            // Setting a state signals all earlier events as well, so waiting for Initializing also
            // succeeds once the process is Ready or later.
            return _event[(int)state].WaitOne(millisecondsTimeout);
        }

        /// <summary>
        /// プロセスが保持するハンドルを解放します。
        /// </summary>
        [System.Runtime.Remoting.Messaging.OneWay]
        public void Dispose()
        {
            // The method is marked OneWay, so a remote caller does not wait for this to finish.
            Dispose(true);
        }
    }
}
