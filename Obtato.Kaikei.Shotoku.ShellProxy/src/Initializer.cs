/*
 * Manages the lifetime of a business-service facade and an out-of-process shell for a MEF host.
 * OnLoad opens the facade and captures the UI SynchronizationContext; PreLoad compares the current
 * filing settings with a cached snapshot, shuts the shell down if they changed, then starts it
 * through AsyncInvoker. OnUnload and OnUnloadAsync chain ShutdownShell, CloseBizService and host
 * teardown. State is derived from _proc, _bsf and _shellRebooting, and _lockObj serializes
 * starting, waiting on and shutting down _proc. A named-pipe ShutdownService lets other domains
 * stop this shell, and ShutdownShell calls the same service in the other domains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.ProcessActivator;
using ServiceUtil = Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	[Export]
	[Export(typeof(ILoader))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	public class Initializer : ILoader2, IDisposable
	{
		/// <summary>
		/// Computed on demand by State from the process state, the facade field and the rebooting
		/// flag; it is never stored.
		/// </summary>
		internal enum ServiceState
		{
			BizServiceClosed,
			BizServiceOpened,
			ShellRunning,
			ShellRebooting,
		}
		/// <summary>
		/// Every shutdown request issued in this file passes this code, including those from
		/// ShutdownService.
		/// </summary>
		internal const int ProcessExitCode_NotRestart = -1;
		internal const int ProcessExitCode_Restart = 0;
		private static readonly ILog log = Logger.Logger.GetLogger();
		private bool _disposed;
		private IModuleEnvironment _moduleEnvironment;
		private Form _form;
		private IBizServiceFacade _bsf;
		private bool _shellRebooting = false;
		/// <summary>
		/// Set by OpenBizService; the methods that marshal work with _ctx.Send need OnLoad to have
		/// run first.
		/// </summary>
		SynchronizationContext _ctx;
		/// <summary>
		/// Host executable that ProcessClient launches in StartShellProcessCore.
		/// </summary>
		internal string ProcessName = "Obtato.Kaikei.ProcessHost.exe";
		/// <summary>
		/// Held around replacing, waiting on and shutting down _proc, so a start and a shutdown
		/// never overlap.
		/// </summary>
		private object _lockObj = new object();
		/// <summary>
		/// Placeholder so _proc is never null. Its State is Exited, so State reports BizServiceClosed
		/// or BizServiceOpened until a real shell starts.
		/// </summary>
		private IProcess _proc = new NullProcess();
		/// <summary>
		/// Defaults to WPFEntryPoint; the second constructor replaces it.
		/// </summary>
		private readonly Type _entryPoint = typeof(WPFEntryPoint);
		private class NullProcess : IProcess
		{
			public string AppName
			{
				get { return string.Empty; }
			}
			public bool ExitOnParentExited
			{
				get { return true; }
			}
			public void Start()
			{
			}
			public void Shutdown(int exitCode)
			{
			}
			public ProcessState State
			{
				get { return ProcessState.Exited; }
			}
			/// <summary>
			/// Returns at once, so code that waits on the placeholder for Exited never blocks.
			/// </summary>
			public bool WaitFor(ProcessState state, int millisecondsTimeout)
			{
				return false;
			}
			public int ExitCode
			{
				get { return 0; }
			}
			public IActivator Activator
			{
				get { return null; }
			}
			public void Dispose()
			{
			}
		}

		/// <summary>
		/// While the process is Exited the answer depends only on _bsf; otherwise only on
		/// _shellRebooting.
		/// </summary>
		internal ServiceState State
		{
			get
			{
				if (_proc.State == ProcessState.Exited)
				{
					if (_bsf == null)
					{
						return ServiceState.BizServiceClosed;
					}
					else
					{
						return ServiceState.BizServiceOpened;
					}
				}
				else
				{
					if (!_shellRebooting)
					{
						return ServiceState.ShellRunning;
					}
					else
					{
						return ServiceState.ShellRebooting;
					}
				}

			}
		}
		internal bool IsBizServiceOpened
		{
			get { return State != ServiceState.BizServiceClosed; }
		}

		/// <summary>
		/// Falls back to NotStarted when _proc is null, which IsProcessExist then treats as no
		/// process.
		/// </summary>
		private ProcessState processState
		{
			get
			{
				if (_proc != null)
				{
					return _proc.State;
				}
				return ProcessState.NotStarted;
			}
		}
		/// <summary>
		/// True only while the process is neither Exited nor NotStarted.
		/// </summary>
		internal bool IsProcessExist
		{
			get
			{
				return (processState != ProcessState.Exited &&
						processState != ProcessState.NotStarted);

			}
		}

		internal SynchronizationContext SyncCtx
		{
			get { return _ctx; }
		}

		/// <summary>
		/// MEF builds the shared instance through this constructor.
		/// </summary>
		[ImportingConstructor]
		internal Initializer(IModuleEnvironment moduleEnvironment)
		{
			_moduleEnvironment = moduleEnvironment;
			log.DebugFormat("CurrentDomain:{0}", AppDomain.CurrentDomain.FriendlyName);
		}

		internal Initializer(IModuleEnvironment moduleEnvironment, Type entryPoint)
			: this(moduleEnvironment)
		{
			this._entryPoint = entryPoint;
		}

		/// <summary>
		/// Runs Dispose(false), which only marks the instance disposed; process, host, facade and
		/// form are released only by Dispose().
		/// </summary>
		~Initializer()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases in order: the shutdown host, then the shell process under the lock with errors
		/// swallowed, then the facade, then the hidden form. A second call does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				log.Debug("entry");
				if (disposing)
				{
					if (shutdownHost != null)
					{
						((IDisposable)shutdownHost).Dispose();
					}
					try
					{
						lock (_lockObj)
						{
							_proc.Shutdown(ProcessExitCode_NotRestart);
							_proc.Dispose();
						}
					}
					catch
					{
						// through.
					}
					if (_bsf != null)
					{
						((IDisposable)_bsf).Dispose();
					}
					if (_form != null)
					{
						_form.Dispose();
					}
					GC.SuppressFinalize(this);
				}
				_disposed = true;
			}
		}

		/// <summary>
		/// Calls exist only in DEBUG builds; it throws when the current thread is STA, where a
		/// blocking wait would stall the UI.
		/// </summary>
		[Conditional("DEBUG")]
		private void VerifyIsNotGuiThread()
		{
			if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
			{
				throw new InvalidOperationException("GUIスレッドで待機をしてはいけません。");
			}
		}

		/// <summary>
		/// Acts only from BizServiceClosed. The hidden Form is created before reading
		/// SynchronizationContext.Current because WinForms installs its context on the thread when
		/// the first control is made. On any exception the error is logged and CloseBizService runs
		/// with a no-op completion.
		/// </summary>
		private void OpenBizService()
		{
			try
			{
				log.DebugFormat("enter: State = {0}", State);
				if (State == ServiceState.BizServiceClosed)
				{
					_form = new Form();
					_form.Visible = false;
					_ctx = SynchronizationContext.Current;
					_bsf = new BizServiceFacade();
					_bsf.Open();
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				CloseBizService(() => { });
			}
			finally
			{
				log.DebugFormat("exit: State = {0}", State);
			}
		}

		/// <summary>
		/// Resets the facade synchronously on the UI context; exceptions are logged and not
		/// rethrown.
		/// </summary>
		internal void ReloadBizService()
		{
			try
			{
				log.DebugFormat("enter: State = {0}", State);
				if (State != ServiceState.BizServiceClosed)
				{
					_ctx.Send((state) =>
					{
						if (this._bsf != null)
						{
							this._bsf.Reset();
						}
					}, null);
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
			finally
			{
				log.DebugFormat("exit: State = {0}", State);
			}
		}

		/// <summary>
		/// If another thread holds the lock, for example during a shutdown, this returns without
		/// starting anything. State is BizServiceOpened only when the current process is Exited and
		/// the facade is open, so the process being replaced has already finished.
		/// </summary>
		internal void StartShellProcess()
		{
			try
			{
				var proc = _proc;
				if (Monitor.TryEnter(this._lockObj))
				{
					try
					{
						log.DebugFormat("enter: State = {0}", State);
						if (State == ServiceState.BizServiceOpened)
						{
							this._proc = StartShellProcessCore();
							proc.WaitFor(ProcessState.Exited, -1);
						}
					}
					finally
					{
						Monitor.Exit(this._lockObj);
					}
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
			}
			finally
			{
				log.DebugFormat("exit: State = {0}", State);
			}
		}

		/// <summary>
		/// Blocks without timeout until the shell reports Ready. On any failure the client is
		/// disposed and the exception goes to the caller.
		/// </summary>
		private IProcess StartShellProcessCore()
		{
			// The two strings are handed to the entry point as its arguments.
			var proc = new ProcessClient(this.ProcessName, true, _entryPoint, new object[] { "Obtato.Kaikei.Shotoku.Shell", "Obtato.Kaikei.Shotoku.Main.Service.App" });
			try
			{
				// Subscribing before Start lets an exit during startup still reach
				// ShellProcessExited.
				proc.Exited += this.ShellProcessExited;
				proc.Start();
				log.Debug("process started");
				proc.WaitFor(ProcessState.Ready, -1);
				log.Debug("process ready: service started");
				return proc;
			}
			catch
			{
				proc.Dispose();
				throw;
			}
		}
		/// <summary>
		/// Clears the rebooting flag whenever the shell exits, so State can then fall back to
		/// BizServiceOpened or ShellRunning.
		/// </summary>
		private void ShellProcessExited(object sender, ProcessClient.ExitedEventArgs args)
		{
			log.DebugFormat("pid={0}", args.Id);
			try
			{
			}
			finally
			{
				_shellRebooting = false;
			}
		}

		/// <summary>
		/// Waits for the shell to reach Exited under the lock, then disposes on the UI context. The
		/// fields are nulled in finally so State becomes BizServiceClosed even if disposal throws.
		/// </summary>
		private void CloseBizService(Action onCompleted)
		{
			log.Debug("enter");
			AsyncInvoker.Invoke("CloseBizService",
				() =>
				{
					// Taking the lock first lets any running start or shutdown finish before the
					// facade is disposed.
					lock (_lockObj)
					{
						_proc.WaitFor(ProcessState.Exited, -1);
					}
					_ctx.Send((state) =>
					{
						try
						{
							if (_bsf != null)
							{
								((IDisposable)_bsf).Dispose();
							}
							if (_form != null)
							{
								_form.Close();
							}
						}
						catch (Exception ex)
						{
							log.Error(ex);
						}
						finally
						{
							_bsf = null;
							_form = null;
							log.DebugFormat("exit: State = {0}", State);
						}
					}, null);
				},
				onCompleted);
			log.Debug("exit");
		}

		public void OnLoad(IntPtr hwndMainWnd)
		{
			log.DebugFormat("called: State = {0}", State);
			OpenBizService();
		}

		bool _unloaded;
		/// <summary>
		/// The guard is set only when the facade is open, so a later call after a closed-state call
		/// can still shut down. WaitForAllCompleted makes the whole chain finish before returning.
		/// </summary>
		public void OnUnload()
		{
			log.DebugFormat("called: State = {0}", State);
			if (!_unloaded)
			{
				if (IsBizServiceOpened)
				{
					_unloaded = true;
					ShutdownShell(ProcessExitCode_NotRestart,
						() => CloseBizService(() => TearDownShutDownHost()));
					AsyncInvoker.WaitForAllCompleted(true);
				}
			}
		}

		/// <summary>
		/// Other modules are told to shut down in finally, even when stopping the shell throws. If
		/// the shell is already Exited, only the database-closed notice is sent.
		/// </summary>
		internal void ShutdownShell(int code, Action onCompleted)
		{
			log.Debug("enter");
			AsyncInvoker.Invoke("ShutdownShell",
				() =>
				{
					try
					{
						// The check and the shutdown run under the lock, so StartShellProcess
						// cannot replace _proc in between.
						lock (this._lockObj)
						{
							var proc = this._proc;
							if (proc.State != ProcessState.Exited)
							{
								proc.Shutdown(code);
								proc.WaitFor(ProcessState.Exited, -1);
							}
							else
							{
								log.Debug("through shutdown");
								IsDatabaseAvailable = false;
							}
						}
					}
					finally
					{
						ShutdownAnotherDomainmodule();
					}
				},
				onCompleted);
			log.Debug("exit");
		}

		/// <summary>
		/// Marks the database closed before stopping the shell and reports it open again once the
		/// shutdown completes.
		/// </summary>
		internal void ShutdownShellWhenHidden()
		{
			log.Debug("called");
			IsDatabaseAvailable = false;
			ShutdownShell(ProcessExitCode_NotRestart,
				() =>
				{
					IsDatabaseAvailable = true;
				}
				);
		}

		/// <summary>
		/// The getter reads the validator, while the setter only notifies the facade, and does
		/// nothing when the facade is null; setting does not change what the getter returns here.
		/// </summary>
		internal bool IsDatabaseAvailable
		{
			get
			{
				return ServiceUtil.DatabaseValidator.IsDatabaseOpened;
			}
			set
			{
				if (_bsf != null)
				{
					if (value)
					{
						_bsf.OnDatabeseOpened();
					}
					else
					{
						_bsf.OnDatabaseClosed();
					}
				}
			}
		}
		/// <summary>
		/// Returns at once while any of the three named operations is running. Only individual
		/// (IsKojin) settings start the shell; the shutdown host is then set up with whatever _proc
		/// holds at that moment, and SetupShutdownHostCtx can later hand it another process.
		/// </summary>
		public void PreLoad()
		{
			log.DebugFormat("start:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);

			if (AsyncInvoker.IsRunning("ReloadIfAvailable", "ShutdownShell", "ForceClose"))
			{
				return;
			}

			using (var jigyoshoSetteiAdapter = new JigyoshoSetteiAdapter())
			{
				if (jigyoshoSetteiAdapter.IsKojin)
				{
					// The callback runs at once when nothing changed, or after the shutdown chain
					// completes when the settings differ.
					ShutdownOnShinkokuInfoChanged(jigyoshoSetteiAdapter, (isChanged) =>
					{
						log.Debug("preload start");
						AsyncInvoker.Invoke("PreLoad", StartShellProcess, null);
					});
					this.SetupShutdownHost(_proc);
				}
				else
				{
					log.InfoFormat("process not started : IsKojin={0}, Year={1}", jigyoshoSetteiAdapter.IsKojin, jigyoshoSetteiAdapter.BOP.Value.Year);
				}
			}

			log.DebugFormat("end:domainId = {0},domainName = {1}", AppDomain.CurrentDomain.Id, AppDomain.CurrentDomain.FriendlyName);
		}

		/// <summary>
		/// The snapshot is built on the UI context. On the first call nothing is cached, so no
		/// shutdown happens. If, say, only shinkokuKind differs from the cache, the database is
		/// marked closed, the shell is stopped, the facade is reset, the database is marked open
		/// and onCompleted(true) runs. The cache is replaced in finally even if starting the
		/// shutdown throws.
		/// </summary>
		private void ShutdownOnShinkokuInfoChanged(IJigyoshoSetteiAdapter jigyoshoSetteiAdapter, Action<bool> onCompleted)
		{
			ShinkokuJohoCache shinkokuJoho = null;
			_ctx.Send((state) =>
			{
				shinkokuJoho = new ShinkokuJohoCache(jigyoshoSetteiAdapter);
			}, null);

			try
			{
				if (_cachedShinkokuJoho != null &&
					!_cachedShinkokuJoho.Equals(shinkokuJoho))
				{
					IsDatabaseAvailable = false;
					log.DebugFormat("shutdown process: bizadapter=({0}), cached=({1})", shinkokuJoho, _cachedShinkokuJoho);
					ShutdownShell(ProcessExitCode_NotRestart,
						() =>
						{
							try
							{
								this._ctx.Send((state) =>
								{
									if (_bsf != null)
									{
										_bsf.Reset();
									}
								}, null);
							}
							finally
							{
								IsDatabaseAvailable = true;
								onCompleted(true);
							}
						});
				}
				else
				{
					onCompleted(false);
				}
			}
			finally
			{
				_cachedShinkokuJoho = shinkokuJoho;
			}
		}
		ShinkokuJohoCache _cachedShinkokuJoho;
		/// <summary>
		/// The adapter is read only inside the synchronous Send at the start of the inner call, so
		/// disposing it on return does not race the asynchronous shutdown.
		/// </summary>
		internal void ShutdownOnShinkokuInfoChanged(Action<bool> onCompleted)
		{
			JigyoshoSetteiAdapter jigyoshoSetteiAdapter = null;
			try
			{
				_ctx.Send((state) =>
				{
					jigyoshoSetteiAdapter = new JigyoshoSetteiAdapter();
				}, null);

				ShutdownOnShinkokuInfoChanged(jigyoshoSetteiAdapter, (isChanged) =>
				{
					onCompleted(isChanged);
				});
			}
			finally
			{
				jigyoshoSetteiAdapter.Dispose();
			}
		}


		/// <summary>
		/// Names are collected before any call is made. They are not deduplicated, so a domain
		/// shared by several modules is called once per module; the current domain is skipped.
		/// </summary>
		private void ShutdownAnotherDomainmodule()
		{
			log.Debug("called");
			var domainNameList = new List<string>();

			foreach (var module in _moduleEnvironment.Modules)
			{
				if (module.AppDomain != null)
				{
					domainNameList.Add(module.AppDomain.FriendlyName);
				}
			}

			foreach (var domainName in domainNameList)
			{
				if (domainName != AppDomain.CurrentDomain.FriendlyName)
				{
					CallShutdownService(domainName);
				}
			}
		}

		/// <summary>
		/// A missing endpoint or a communication failure is logged and ignored. The finally block
		/// aborts any channel that did not reach Closed.
		/// </summary>
		private void CallShutdownService(string domainName)
		{
			log.Debug("called");
			IShutdownService client = null;
			try
			{
				client = ChannelFactory<IShutdownService>.CreateChannel(BindingHelper.GetNetNamedPipeBinding(),
																new EndpointAddress(GetShutdownServiceEndPoint(domainName)));
				client.Shutdown();
				((IServiceChannel)client).Close();
			}
			catch (System.ServiceModel.EndpointNotFoundException)
			{
				log.DebugFormat("EndpointNotFoundException:{0}", new EndpointAddress(GetShutdownServiceEndPoint(domainName)));
			}
			catch (System.ServiceModel.CommunicationException ex)
			{
				log.Debug("CommunicationException", ex);
			}
			finally
			{
				if (client != null)
				{
					IServiceChannel ch = client as IServiceChannel;
					if (ch != null && ch.State != CommunicationState.Closed)
					{
						ch.Abort();
					}
				}

			}
		}
		internal void SetupShutdownHostCtx()
		{
			log.Debug("called");
			_ctx.Send((state) =>
			{
				SetupShutdownHost(_proc);
			}, null);
		}

		ServiceHost shutdownHost;
		ShutdownService shutdownServiceInstance;
		/// <summary>
		/// The first call opens the host; later calls only swap the process the single service
		/// instance will shut down.
		/// </summary>
		private void SetupShutdownHost(IProcess process)
		{
			log.Debug("called");
			if (this.shutdownHost == null)
			{
				string baseEndPoint = GetShutdownServiceEndPoint(AppDomain.CurrentDomain.FriendlyName + "/" + KaikeiMajorVersionMgr.Version.ToString());

				this.shutdownServiceInstance = new ShutdownService(this, process);
				this.shutdownHost = new ServiceHost(this.shutdownServiceInstance);
				this.shutdownHost.AddServiceEndpoint(typeof(IShutdownService), BindingHelper.GetNetNamedPipeBinding(), baseEndPoint);
				this.shutdownHost.Open();
			}
			else
			{
				shutdownServiceInstance.Process = process;
			}
		}

		/// <summary>
		/// The host is aborted rather than closed, and the field is cleared so the next
		/// SetupShutdownHost opens a new one.
		/// </summary>
		private void TearDownShutDownHost()
		{
			log.Debug("enter");
			if (this.shutdownHost != null)
			{
				this.shutdownHost.Abort();
				this.shutdownHost = null;
			}
			log.Debug("exit");
		}

		private string GetShutdownServiceEndPoint(string domainName)
		{
			return string.Format("net.pipe://localhost/Shutdown/{0}", domainName);
		}

		#region IDisposable メンバ
		public void Dispose()
		{
			Dispose(true);
		}
		#endregion

		#region ILoader2 メンバ
		/// <summary>
		/// Runs the same chain as OnUnload without waiting and without the guard, and raises
		/// OnUnloadCompleted after the host is torn down.
		/// </summary>
		public void OnUnloadAsync()
		{
			log.DebugFormat("enter: State = {0}", State);
			ShutdownShell(ProcessExitCode_NotRestart,
							() => CloseBizService(() => { TearDownShutDownHost(); RaiseOnUnloadCompleted(); })
						 );
			log.Debug("exit");
		}

		public event EventHandler OnUnloadCompleted;

		private void RaiseOnUnloadCompleted()
		{
			log.Debug("enter");
			// Copying to a local keeps an unsubscribe on another thread from nulling the handler
			// between the check and the call.
			var handler = OnUnloadCompleted;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
			log.Debug("exit");
		}
		#endregion
	}
}
