/*
 * Adapts the Communication-layer IsViewerAlive. Execute forwards the parent handle and serializes
 * the inner result to JSON with JsonUtility. The wrapper owns the inner object and disposes it on
 * the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class IsViewerAlive : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.IsViewerAlive instance;

        ~IsViewerAlive()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            // This branch runs only from Dispose(), not from the finalizer, so other managed
            // objects are touched only while they are still live.
            if (disposing)
            {
                instance.Dispose();

                instance = null;
            }

            isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IsViewerAlive()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.IsViewerAlive();
        }

        public string Execute(IntPtr parent)
        {
            // Once disposed, the field is null and this line would throw, so callers must query
            // before disposing.
            return JsonUtility.ToJsonString(instance.Execute(parent));
        }
    }
}
