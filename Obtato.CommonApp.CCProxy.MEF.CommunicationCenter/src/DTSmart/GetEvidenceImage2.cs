/*
 * Adapts the Communication-layer GetEvidenceImage2. Execute hands a parent handle and a JSON
 * string to the inner object and returns its string result. The inner object is made in the
 * constructor and disposed once by an explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class GetEvidenceImage2 : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.IGetEvidenceImage2 instance;

        ~GetEvidenceImage2()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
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

        public GetEvidenceImage2()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.GetEvidenceImage2();
        }

        public string Execute(IntPtr parent, string jsonData)
        {
            // There is no JsonUtility step here: the inner Execute already takes and returns
            // strings, so its result passes through untouched.
            return instance.Execute(parent, jsonData);
        }
    }
}
