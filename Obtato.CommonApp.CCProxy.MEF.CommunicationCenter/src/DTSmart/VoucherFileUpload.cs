/*
 * Adapts the Communication-layer VoucherFileUpload. Execute passes a parent handle and a JSON
 * string to the inner object and returns its string result unchanged. The inner object is created
 * in the constructor and disposed once by the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class VoucherFileUpload : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.IVoucherFileUpload instance;

        ~VoucherFileUpload()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Only an explicit Dispose reaches this; the finalizer leaves managed members
                // alone.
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

        public VoucherFileUpload()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.VoucherFileUpload();
        }

        public string Execute(IntPtr parent, string jsonData)
        {
            // There is no JsonUtility step here: the inner Execute already returns a string, which
            // is returned as is.
            return instance.Execute(parent, jsonData);
        }
    }
}
