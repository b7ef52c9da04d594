/*
 * Adapts the Communication-layer GetEvidenceImage for callers that want a string. Execute passes
 * its six arguments through unchanged and in the same order, then serializes the returned object
 * with JsonUtility. The inner object is held through IGetEvidenceImage and lives from construction
 * until Dispose(true) disposes it and clears the field.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class GetEvidenceImage : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.IGetEvidenceImage instance;

        ~GetEvidenceImage()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls no-ops, so the inner object is disposed at
            // most once.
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

        public GetEvidenceImage()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.GetEvidenceImage();
        }

        public string Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId)
        {
            // Nothing is checked here; the ids, token, errorType and svcContractId reach the inner
            // Execute exactly as given.
            return JsonUtility.ToJsonString(instance.Execute(parent, activeTorihikiId, torihikiIdArray, jigyoshoToken, errorType, svcContractId));
        }
    }
}
