/*
 * Adds pausing to BackgroundWorker: Suspend holds a monitor so the worker blocks inside
 * SuspendIfRequested until Resume releases it on the same thread.
 */
using System.ComponentModel;
using System.Threading;

namespace Obtato.App.Atena
{
    public class SuspendableWorker : BackgroundWorker
    {
        private object _suspendMonitor = new object();

        public SuspendableWorker() : base() { }
        public void Suspend()
        {
            Monitor.Enter(_suspendMonitor);
        }
        public void Resume()
        {
            Monitor.Exit(_suspendMonitor);
        }
        public void SuspendIfRequested()
        {
            Monitor.Enter(_suspendMonitor);
            Monitor.Exit(_suspendMonitor);
        }
    }
}
