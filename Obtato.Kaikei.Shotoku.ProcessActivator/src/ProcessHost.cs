/*
 * Child-side counterpart of ProcessClient. Built from the ProcessParam, it creates the requested
 * entry point, turns the entry point's Ready and Exit events into the shared states Ready and
 * Exiting, and runs it in Start. When ExitOnParentExited is set, it watches the parent and shuts
 * the entry point down when the parent exits. HardProcessRunner publishes it for remoting, or
 * ProcessClient creates it directly in a new AppDomain, and remote callers reach Shutdown and
 * Activator through it.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using log4net;
using System.Diagnostics;
using Obtato.Kaikei.Logger;
using System.IO.Pipes;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// ホスト化されるエントリポイントです。
    /// </summary>
    class ProcessHost : ProcessBase
    {
        private readonly IEntryPoint _entryPoint;
        private Process _dependParent;
        private IActivator _activator;
        private bool _disposed;
        private int _exitCode;
        /// <summary>
        /// Records a Shutdown that arrives before Start has begun running the entry point.
        /// </summary>
        private bool _shutdownCalled;
        
        private object _lockActivator = new object();

        public ProcessHost(ProcessParam param)
            : base(ProcessState.NotStarted, param)
        {
            // The base constructor has already run with the session's parameters, so the shared
            // mutex and events exist at this point.
            _pid = Process.GetCurrentProcess().Id;

            // The entry point's constructor runs here, so an exception thrown by it surfaces from
            // this constructor and no host is created.
            _entryPoint = (IEntryPoint)System.Activator.CreateInstance(param.EntryPointType, param.EntryPointArgs);
            _entryPoint.Ready += (sender, args) => { State = ProcessState.Ready; };
            _entryPoint.Exit += (sender, args) => { State = ProcessState.Exiting; };

            // 親プロセスに依存する場合は、ExitedイベントでShutdownを呼び出す。
            if (param.ExitOnParentExited)
            {
                try
                {
                    // If the parent is already gone, GetProcessById throws ArgumentException,
                    // which the catch below rethrows as OrphanedProcessException.
                    _dependParent = Process.GetProcessById(param.ParentProcessID);
                    _dependParent.EnableRaisingEvents = true;
                    _dependParent.Exited += (sender, args) => { 
                        log.DebugFormat("parent process(pid={0}) exited", ((Process)sender).Id);
                        // Runs on the thread that raises Exited and stops the entry point with
                        // exit code 0.
                        Shutdown(0);
                    };
                }
                catch (ArgumentException e)
                {
                    throw new OrphanedProcessException("ExitOnParentExitedが指定されていますが、親プロセスが見つからないため、プロセスを終了します。", e);
                }
            }

            if (param.AllowSetForegroundWindow)
            {
                // Allows the parent process to bring its window to the foreground.
                AllowSetForegroundWindow(param.ParentProcessID);
            }
        }

        #region オーバーライドメンバの実装
        public override string AppName
        {
            get {
                // Inside an AppDomain host this is the module of the process that contains the
                // domain.
                return Process.GetCurrentProcess().MainModule.ModuleName; 
            }
        }

        public override bool ExitOnParentExited
        {
            // True only when the parent was found and is being watched.
            get { return _dependParent != null; }
        }

        /// <summary>
        /// プロセスを起動します。
        /// </summary>
        public override void Start()
        {
            try
            {
                log.Debug("enter");

                // Setting Initializing releases a client that is blocked in
                // WaitForProcessInitialized.
                State = ProcessState.Initializing;

                // 初期化が完了する前でもShutdownは呼び出されうる
                if (_shutdownCalled) return;

                _entryPoint.DependParent = _dependParent;

                // Blocks until the entry point's Run returns, and the code it returns replaces the
                // one stored by Shutdown.
                _exitCode = _entryPoint.Run();
            }
            finally
            {
                log.Debug("exit");
            }
        }

        public override void Shutdown(int exitCode)
        {
            try
            {
                log.Debug("enter");
                // Set before the call is forwarded, so a Start that has not yet checked the flag
                // returns without running the entry point.
                _shutdownCalled = true;
                _exitCode = exitCode;
                _entryPoint.Shutdown(exitCode);
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so a remote caller's Shutdown never
                // fails.
                log.Error(e);
            }
            finally
            {
                log.Debug("exit");
            }
        }

        public override int ExitCode
        {
            get { return _exitCode; }
        }

        /// <summary>
        /// このプロセスドメインで型を生成するためのオブジェクトです。
        /// IProcessもしくは、明示的に<see cref="System.AppDomain"/>を生成する際に
        /// 参照することによって使用できます。
        /// </summary>
        public override IActivator Activator
        {
            get
            {
                lock (_lockActivator)
                {
                    if (_activator == null)
                    {
                        // Created lazily under the lock, so concurrent remote callers all share
                        // one instance.
                        _activator = new Activator();
                    }
                    return _activator;
                }
            }
        }

        public override object InitializeLifetimeService()
        {
            // Infinite lease, so the parent's proxy to the host never expires while it is idle.
            return null;
        }

        #endregion

        /// <summary>
        /// このプロセスを<see cref="ProcessBase.ActivatorName"/>を名前とする
        /// channel上で公開する。
        /// </summary>
        /// <returns>呼び出し元はusingパターンで使用したり、<see cref="System.IDisposable.Dispose"/>を呼び出したりして、
        /// 公開を解除するのを忘れないようにしてください。</returns>
        internal Publisher Publish()
        {
            // The channel is registered when the Publisher is created and is released only when
            // the Publisher is disposed.
            return new Publisher(this, ActivatorName);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Only explicit disposal shuts the entry point down; the finalizer path does
                    // not.
                    Shutdown(0);
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
