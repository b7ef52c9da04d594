/*
 * Single-instance WCF service that handles calls without the UI synchronization context and shuts
 * down whichever process Initializer last assigned, always with the no-restart exit code.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Obtato.Kaikei.Shotoku.ProcessActivator;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
	class ShutdownService : IShutdownService
	{
		private const int ExitCode = Initializer.ProcessExitCode_NotRestart;
		private Initializer _initializer = null;
		public ShutdownService(Initializer initializer, IProcess process)
		{
			this._initializer = initializer;
			this.Process = process;
		}

		internal IProcess Process { get; set; }

		public void Shutdown()
		{
			this.Process.Shutdown(ExitCode);
		}
	}
}
