/*
 * Adapts the Communication-layer GetSharedProcessPathFromMMF. Execute takes no arguments and
 * returns the inner string result without JSON conversion. The inner object is created in the
 * constructor and disposed once by the first explicit Dispose, which also clears the field.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// 各アプリケーションの共通プロセスのパスを取得する
    /// </summary>
    public class GetSharedProcessPath : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.GetSharedProcessPathFromMMF instance;

        ~GetSharedProcessPath()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Reached only from Dispose(); the finalizer path skips it, because other managed
                // objects may already be finalized.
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

        public GetSharedProcessPath()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.GetSharedProcessPathFromMMF();
        }

        public string Execute()
        {
            // The inner result is passed through as is, so null or empty comes back unchanged.
            return instance.Execute();
        }
    }
}
