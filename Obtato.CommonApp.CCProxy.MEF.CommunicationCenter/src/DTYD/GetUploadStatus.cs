/*
 * Adapts the Communication-layer GetUploadStatusFromMMF. Execute reads the inner status and
 * returns its numeric value as a decimal string. The inner object is created in the constructor
 * and disposed by the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// Obtato Driveのアップロード状況を確認する 
    /// </summary>
    public class GetUploadStatus : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.GetUploadStatusFromMMF instance;

        ~GetUploadStatus()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Explicit disposal only; the finalizer does not touch the inner object.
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

        public GetUploadStatus()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.GetUploadStatusFromMMF();
        }

        public string Execute()
        {
            // The inner value is cast to int and formatted with ToString, so a status whose value
            // is 3 is returned as "3", a bare number rather than JSON.
            return ((int)instance.Execute()).ToString();
        }
    }
}
