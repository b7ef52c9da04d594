/*
 * Declares the contract for a hosted process that can be started, shut down one-way, queried for
 * its lifecycle state and exit code, and waited on until a given state.
 */
using System;
using System.Runtime.Remoting.Messaging;
namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    public interface IProcess : IDisposable
    {
        string AppName { get; }

        bool ExitOnParentExited { get; }

        void Start();

        [OneWay]
        void Shutdown(int exitCode);

        ProcessState State { get; }
        bool WaitFor(ProcessState state, int millisecondsTimeout);
        int ExitCode { get; }

        IActivator Activator { get; }
    }

    public enum ProcessState
    {
        NotStarted,
        Initializing,
        Ready,
        Exiting,
        Exited
    }
}
