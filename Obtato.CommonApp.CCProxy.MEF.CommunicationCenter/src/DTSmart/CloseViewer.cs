/*
 * Wraps the Communication-layer CloseViewer in a disposable adapter. Execute forwards the parent
 * window handle and turns the inner result into a JSON string with JsonUtility. The inner object
 * is created in the constructor and released by the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class CloseViewer : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.CloseViewer instance;

        ~CloseViewer()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            // Only an explicit Dispose passes true. The finalizer passes false and leaves the
            // inner object alone, because during finalization that object may already have been
            // finalized itself.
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

        public CloseViewer()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.CloseViewer();
        }

        public string Execute(IntPtr parent)
        {
            // After Dispose the field is null, so this call needs an undisposed wrapper.
            return JsonUtility.ToJsonString(instance.Execute(parent));
        }
    }
}
