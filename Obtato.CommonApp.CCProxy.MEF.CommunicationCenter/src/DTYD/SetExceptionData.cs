/*
 * Adapts the Communication-layer SetExceptionInfoDataFromMMF. Execute takes a message and an int
 * status, converts the status to ObtatoDriveUploadEvent.Status and forwards both. It returns
 * nothing. The inner object is disposed by the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// ObtatoDriveへのアップロード失敗理由をセットする 
    /// </summary>
    public class SetExceptionData : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.SetExceptionInfoDataFromMMF instance;

        ~SetExceptionData()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Reached only from Dispose(); the finalizer leaves the inner object alone.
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

        public SetExceptionData()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.SetExceptionInfoDataFromMMF();
        }

        public void Execute(String message, int status = 2)
        {
            // The int-to-enum cast does no range check. Omitting status passes the Status member
            // with value 2, and a value like 99 is forwarded as an undefined Status.
            instance.Execute(message, (Obtato.CommonApp.CCProxy.Communication.Communicate.ObtatoDriveUploadEvent.Status)status);
        }
    }
}
