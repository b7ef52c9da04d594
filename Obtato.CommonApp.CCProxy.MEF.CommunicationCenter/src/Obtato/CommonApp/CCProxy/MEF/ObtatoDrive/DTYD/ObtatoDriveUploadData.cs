/*
 * Forwards a parent handle and a data path to the Communication-layer ObtatoDriveUploadData and
 * returns the inner result as a JSON string from JsonUtility. Disposal uses a flag, so only the
 * first explicit Dispose reaches the inner object.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.ObtatoDrive.DTYD
{
    /// <summary>
    /// Owns one Communication ObtatoDriveUploadData, created in the constructor. Dispose disposes
    /// it and sets it to null, so Execute must run before Dispose.
    /// </summary>
    public class ObtatoDriveUploadData : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveUploadData instance;

        ~ObtatoDriveUploadData()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Later Dispose calls stop here, so the inner object is disposed once.
            if (isDisposed)
                return;

            if (disposing)
            {
                // Skipped when the finalizer runs, because the inner object may already have been
                // finalized by then.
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

        public ObtatoDriveUploadData()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveUploadData();
        }

        public string Execute(IntPtr parent, string dataPath)
        {
            // dataPath is forwarded unchecked, and the wrapper adds no fields to the serialized
            // result.
            return JsonUtility.ToJsonString(instance.Execute(parent, dataPath));
        }
    }
}
