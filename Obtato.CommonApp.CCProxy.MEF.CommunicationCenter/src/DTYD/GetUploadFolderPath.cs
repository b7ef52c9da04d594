/*
 * Adapts the Communication-layer GetUploadFolderPathFromMMF. Execute takes no arguments and
 * returns the inner string as is, with no JSON step. The wrapper owns the inner object from
 * construction until the first explicit Dispose disposes it and sets the field to null.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// アップロードするフォルダパスを取得する
    /// </summary>
    public class GetUploadFolderPath : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.GetUploadFolderPathFromMMF instance;

        ~GetUploadFolderPath()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag turns later Dispose calls into no-ops.
            if (isDisposed)
                return;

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

        public GetUploadFolderPath()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.GetUploadFolderPathFromMMF();
        }

        public string Execute()
        {
            // After Dispose the field is null, so this needs a live wrapper.
            return instance.Execute();
        }
    }
}
