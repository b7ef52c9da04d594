/*
 * Adapts the Communication-layer ObtatoDriveIsAvailable. Execute takes no arguments and serializes
 * the inner result to JSON with JsonUtility. The wrapper owns the inner object from construction
 * until the first explicit Dispose disposes it and clears the field.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.ObtatoDrive.DTYD
{
    public class ObtatoDriveIsAvailable : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveIsAvailable instance;

        ~ObtatoDriveIsAvailable()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Only the explicit path releases the inner object; the finalizer passes false and
                // skips it.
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

        public ObtatoDriveIsAvailable()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveIsAvailable();
        }

        public string Execute()
        {
            // The JSON text depends only on the inner result type; this wrapper adds no fields.
            return JsonUtility.ToJsonString(instance.Execute());
        }
    }
}
