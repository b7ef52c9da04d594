/*
 * Adapts the Communication-layer SmartFeedback behind ISmartFeedback. Execute forwards a parent
 * handle, three file paths and a token, then serializes the inner result with JsonUtility. The
 * inner object is created in the constructor and disposed by the first explicit Dispose, after
 * which the field is null.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class SmartFeedback : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.ISmartFeedback instance;

        ~SmartFeedback()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Explicit disposal only; the finalizer path skips this, because other managed
                // objects may already be gone then.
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

        public SmartFeedback()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.SmartFeedback();
        }

        public string Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
        {
            // The three paths and the token go through in the same order without checks, so
            // validation happens, if at all, in the inner Execute.
            return JsonUtility.ToJsonString(instance.Execute(parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken));
        }
    }
}
