/*
 * Adapts the Communication-layer SetUploadInfoDataFromMMF. Execute takes a parent handle, a cache
 * folder path and an int status, converts the status to ObtatoDriveUploadEvent.Status and forwards
 * them, returning nothing. The wrapper releases the inner object on the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// Obtato Driveへのアップロードデータをセットする.
    /// </summary>
    public class SetUploadData : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.SetUploadInfoDataFromMMF instance;

        ~SetUploadData()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Explicit disposal only; the finalizer path skips managed members.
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

        public SetUploadData()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.SetUploadInfoDataFromMMF();
        }

        public void Execute(IntPtr parent, String cacheFolderPath, int status = 1)
        {
            // The cast does no range check. Omitting status passes the Status member with value 1,
            // and any other int is forwarded even if no member has that value.
            instance.Execute(parent, cacheFolderPath, (Obtato.CommonApp.CCProxy.Communication.Communicate.ObtatoDriveUploadEvent.Status)status);
        }
    }
}
