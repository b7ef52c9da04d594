/*
 * Parent-side handle for a child process or a child AppDomain. Start launches a real child process
 * when the app name ends in ".exe" and otherwise creates a new AppDomain on a dedicated thread.
 * For a child process, the serialized ProcessParam is sent over a pipe; the client then waits for
 * the shared state to reach Initializing and gets a remoting proxy to the child's ProcessHost
 * through the session's IPC port. For an AppDomain, the ProcessHost is created directly in the new
 * domain. Shutdown then acts on the shared state: it kills a child that never initialized,
 * forwards the request to the host while it runs, and does nothing once the process is exiting.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.IO.Pipes;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Channels.Ipc;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// プロセスを開始し、その生存期間中制御し続ける。
    /// </summary>
    public class ProcessClient : ProcessBase
    {
        /// <summary>
        /// Carries the child's process ID; it stays 0 when an AppDomain ends.
        /// </summary>
        public class ExitedEventArgs : EventArgs
        {
            public int Id;
        }
        /// <summary>
        /// For a child process this is cleared after the first call, so its handlers fire once.
        /// </summary>
        public EventHandler<ExitedEventArgs> Exited;

        private readonly string _appName;
        private IProcess _remote;
        private IActivator _activator;
        private bool _disposed;
        private int _exitCode;

        /// <summary>
        /// <see cref="IEntryPoint"/>を実装するメインルーチン
        /// のメタデータが含まれたアセンブリファイル名を指定します。
        /// ファイル名は標準でAppDomainのFriendlyNameになります。
        /// <para>ファイルの拡張子が"*.exe"ならば、プロセスを起動します。</para>
        /// </summary>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="exitOnParentExited">true:呼び出し元のプロセスが終了したら終了する。false:呼び出し元プロセスが終了しても呼び出し先の処理を実行し続ける。</param>
        /// <param name="entryPointType">実行を要求する<see cref="IEntryPoint"/>型</param>
        /// <param name="entryPointArgs">実行を要求する<see cref="IEntryPoint"/>型に与えるコンストラクタ引数</param>
        public ProcessClient(string appName, bool exitOnParentExited, Type entryPointType, params object[] entryPointArgs)
            : base(ProcessState.NotStarted)
        {
            // These options go into the ProcessParam that is later serialized or passed to the
            // host. The base class created that ProcessParam with a new session ID and the current
            // process as parent.
            _appName = appName;
            _param.EntryPointType = entryPointType;
            _param.EntryPointArgs = entryPointArgs;
            _param.ExitOnParentExited = exitOnParentExited;
        }

        internal IProcess StartHardProcess()
        {
            // The child executable is looked up in this assembly's directory, which is also used
            // as the child's working directory.
            var assemblyDir = Path.GetDirectoryName(typeof(ProcessClient).Assembly.Location);

            // Mono (Unix) closes inherited handles in the child, so the host is given "-1" and
            // reads its parameters from the named pipe instead (HardProcessRunner.Run).
            bool named = Environment.OSVersion.Platform == PlatformID.Unix;
            // The pipe is disposed on leaving this block, after the parameters have been written
            // for the child to read.
            using (var ps = named
                ? (PipeStream)new NamedPipeServerStream(ProcessParam.PipeName, PipeDirection.Out)
                : new AnonymousPipeServerStream(PipeDirection.Out, HandleInheritability.Inheritable))
            {
                // The child's arguments are the pipe handle, or "-1" for a named pipe, followed by
                // this process's major version.
                var client = new Process
                {
                    StartInfo =
                    {
                        FileName = Path.Combine(assemblyDir, _appName),
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        ErrorDialog = false,
                        WorkingDirectory = assemblyDir,
                        Arguments = String.Format("{0} {1}", named ? "-1" : ((AnonymousPipeServerStream)ps).GetClientHandleAsString(), KaikeiMajorVersionMgr.Version.ToString())
                    }
                };
                // The exit handler is attached before Start, so an early exit of the child is
                // still seen.
                SetProcessExitEvent(client);
                try
                {
                    client.Start();
                    // Shutdown later uses _pid to kill a child that never reached Initializing.
                    _pid = client.Id;

                    if (_param.AllowSetForegroundWindow)
                    {
                        AllowSetForegroundWindow(_pid);
                    }
                }
                catch (Win32Exception e)
                {
                    throw new StartProcessFailedException("プロセスを起動できませんでした。", e);
                }

                // With a named pipe the child must connect within 15 seconds. An anonymous pipe
                // needs no such wait, because the child inherited the handle.
                if (named && !((NamedPipeServerStream)ps).WaitForConnectionAsync().Wait(1000 * 15))
                {
                    throw new StartProcessFailedException("プロセスの起動情報の受け渡しに失敗しました。");
                }
                SendProcessParam(ps);
            }

            // The child's host sets Initializing in Start, which runs only after the host is
            // published. After this wait, the object at the session's URI is therefore reachable.
            WaitForProcessInitialized();

            var uri = new RemotingURI<ProcessHost>(ActivatorName).ObjectURI;
            return (IProcess)System.Activator.GetObject(typeof(ProcessHost), uri);
        }

        private void SetProcessExitEvent(Process process)
        {
            process.EnableRaisingEvents = true;
            process.Exited += (sender, args) =>
            {
                var p = (Process)sender;
                log.DebugFormat("process(pid={0}) exited", p.Id);
                _exitCode = p.ExitCode;
                // Also marks the shared state as Exited, so State and WaitFor report the end even
                // when the child died without setting it.
                State = ProcessState.Exited;
                if (Exited != null)
                {
                    Exited(this, new ExitedEventArgs { Id = p.Id });
                    // Clearing the delegate makes the notification fire only once.
                    Exited = null;
                }
            };
        }

        private void SendProcessParam(PipeStream ps)
        {
            try
            {
                using (var sw = new StreamWriter(ps))
                {
                    // AutoFlush, together with disposing the writer, pushes the single line
                    // through and then closes the pipe.
                    sw.AutoFlush = true;
                    sw.WriteLine(ProcessParam.Serialize(_param));
                }
            }
            catch (IOException e)
            {
                // A pipe failure, for example the child exiting before it reads, is reported like
                // any other start failure.
                throw new StartProcessFailedException("プロセスの起動情報の受け渡しに失敗しました。", e);
            }
        }

        internal IProcess StartSoftProcess()
        {
            log.Debug("enter");

            AppDomain domain = null;
            IProcess process = null;
            // Lock used to hand the created ProcessHost from the new thread back to the calling
            // thread.
            object _processCreated = new object();
            var thread = new Thread((param) =>
            {
                // The domain and the host are created while the lock is held, so the caller's Wait
                // can only return after process has been assigned.
                lock (_processCreated)
                {
                    var appBase = Path.GetDirectoryName(GetType().Assembly.Location);
                    // The domain reads "<appName>.exe.config" next to this assembly; for example,
                    // "Foo" uses "Foo.exe.config".
                    var setup = new AppDomainSetup
                    {
                        ApplicationBase = appBase,
                        ApplicationName = _appName,
                        ConfigurationFile = Path.Combine(appBase, _appName + ".exe.config"),
                    };
                    domain = AppDomain.CreateDomain(_appName, null, setup);

                    // The host is built inside the new domain with _param as its constructor
                    // argument, and the type name is matched ignoring case.
                    process = (IProcess)domain.CreateInstanceAndUnwrap(
                        typeof(ProcessHost).Assembly.FullName,
                        typeof(ProcessHost).FullName,
                        true,
                        System.Reflection.BindingFlags.Default,
                        null,
                        new object[] { _param },
                        null,
                        null,
                        null);

                    // The caller holds the lock until its Monitor.Wait releases it, so it is
                    // already waiting when this pulse arrives and cannot miss it.
                    System.Threading.Monitor.Pulse(_processCreated);
                }
                try
                {
                    // Blocks this thread until the entry point's Run returns. Any exception is
                    // caught and dropped so that the cleanup below always runs.
                    process.Start();
                }
                catch
                {
                }
                finally
                {
                    // The exit code is read from the host before its domain is unloaded.
                    _exitCode = process.ExitCode;
                    State = ProcessState.Exited;
                    if (Exited != null)
                    {
                        Exited(this, new ExitedEventArgs());
                    }
                    // The unload is queued on a pool thread, so this thread ends without waiting
                    // for it.
                    ThreadPool.QueueUserWorkItem((state) => { AppDomain.Unload(domain); });
                }
            })
            { Name = "SoftProcessMainThread", IsBackground = false };

            lock (_processCreated)
            {
                // The entry point's Run executes on this thread in a single-threaded apartment.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                // Returns once the new thread has created the host and pulsed.
                Monitor.Wait(_processCreated);
            }
            // As with a child process, waits until the host's Start has set Initializing.
            WaitForProcessInitialized();

            return process;
        }

        private void WaitForProcessInitialized()
        {
            // 15 seconds. On timeout the exception goes up to Start, which logs it and rethrows
            // it.
            int timeout = 15;
            if (!WaitFor(ProcessState.Initializing, 1000 * timeout))
            {
                throw new StartProcessFailedException("プロセスの初期化が完了しませんでした。デッドロックの可能性があります。");
            }
        }

        #region オーバーライドメンバの実装

        public override string AppName
        {
            get { return _appName; }
        }

        public override bool ExitOnParentExited
        {
            get { return _param.ExitOnParentExited; }
        }

        public override void Start()
        {
            try
            {
                // A client starts at most one process.
                if (_remote != null)
                {
                    throw new InvalidOperationException("プロセスはすでに生成されています。");
                }

                // "Foo.EXE" starts a process, while "Foo" or "Foo.dll" runs in an AppDomain. An
                // AppDomain start never sets _pid, so the log below shows 0 for it.
                if (Path.GetExtension(_appName).ToLowerInvariant() == ".exe")
                {
                    _remote = StartHardProcess();
                }
                else
                {
                    _remote = StartSoftProcess();
                }

                log.InfoFormat("pid={0}", _pid);
            }
            catch (StartProcessFailedException e)
            {
                log.Warn(e);
                throw;
            }
        }

        public override void Shutdown(int exitCode)
        {
            log.InfoFormat("pid={0}, exitCode={1}", _pid, exitCode);

            switch (State)
            {
                // NotStarted may only mean the child has not reached Initializing yet, so the
                // method first waits half a second for it.
                case ProcessState.NotStarted:
                    //子プロセスの起動完了まで遅れることがある。
                    if (WaitFor(ProcessState.Initializing, 500))
                    {
                        goto case ProcessState.Initializing;
                    }
                    else if (_pid != 0)
                    {
                        // A started process that still has not initialized is killed instead of
                        // asked to stop, because its host may not be published yet. GetProcessById
                        // throws ArgumentException if that process is already gone.
                        var p = Process.GetProcessById(_pid);
                        if (p != null)
                        {
                            p.Kill();
                            log.InfoFormat("process(pid={0}) killed", _pid);
                        }
                    }
                    break;

                case ProcessState.Initializing:
                case ProcessState.Ready:
                    if (_remote != null)
                    {
                        log.Debug("start shutdown");
                        // The call goes through the remoting proxy to ProcessHost.Shutdown, which
                        // stops the entry point with this exit code.
                        _remote.Shutdown(exitCode);
                        log.Debug("end shutdown");
                    }
                    break;

                case ProcessState.Exiting:
                case ProcessState.Exited:
                    log.Debug("through shutdown");
                    break;
            }
        }

        public override int ExitCode
        {
            get { return _exitCode; }
        }

        public override IActivator Activator
        {
            get
            {
                if (_activator == null)
                {
                    // The state is checked only on the first access; after that the cached object
                    // is returned whatever the state.
                    if (State == ProcessState.NotStarted || State == ProcessState.Exited)
                    {
                        throw new InvalidOperationException("リモートプロセスが実行されていません。");
                    }
                    // The host's Activator is a MarshalByRefObject, so this yields a proxy that
                    // creates objects in the child's domain.
                    _activator = _remote.Activator;
                }
                return _activator;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                // Disposing asks the child to shut down with exit code 0, on the finalizer path as
                // well as on explicit disposal.
                Shutdown(0);
                _disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
