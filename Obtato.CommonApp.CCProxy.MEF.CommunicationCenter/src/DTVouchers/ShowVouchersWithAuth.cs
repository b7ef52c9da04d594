/*
 * Adapts the Communication-layer ShowVouchersWithAuth. Execute forwards a parent handle and a
 * token, then serializes the inner result to JSON with JsonUtility. The inner object is held
 * through IShowVouchersWithAuth and disposed on the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTVouchers;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTVouchers
{
    public class ShowVouchersWithAuth : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTVouchers.IShowVouchersWithAuth instance;

        ~ShowVouchersWithAuth()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so the inner object is disposed at most once.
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

        public ShowVouchersWithAuth()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTVouchers.ShowVouchersWithAuth();
        }

        public string Execute(IntPtr parent, Guid jigyoshoToken)
        {
            // The token is forwarded unchecked; Guid.Empty reaches the inner Execute like any
            // other value.
            return JsonUtility.ToJsonString(instance.Execute(parent, jigyoshoToken));
        }
    }
}
