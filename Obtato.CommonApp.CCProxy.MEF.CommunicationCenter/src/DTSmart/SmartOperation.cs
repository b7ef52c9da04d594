/*
 * Holds two adapters over the same Communication-layer SmartOperation, which differ only in
 * Execute. SmartOperation2 passes bumonDataPath as the last inner argument, while SmartOperation
 * passes null there. Both serialize the inner result with JsonUtility and hold the inner object
 * through ISmartOperation. Each owns that object from construction until an explicit Dispose
 * disposes it and clears the field.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    public class SmartOperation2 : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.ISmartOperation instance;

        ~SmartOperation2()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Guarding on the flag keeps a second Dispose from calling Dispose on a field that is
            // now null.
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

        public SmartOperation2()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.SmartOperation();
        }

        public string Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, String bumonDataPath)
        {
            // All five arguments go through in the same order; option and bumonDataPath are not
            // checked here.
            return JsonUtility.ToJsonString(instance.Execute(parent, jsonDataPath, jigyoshoToken, option, bumonDataPath));
        }
    }

    /// <summary>
    /// Same lifetime rules as SmartOperation2; only the Execute signature differs.
    /// </summary>
    public class SmartOperation : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.ISmartOperation instance;

        ~SmartOperation()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Only the explicit path releases the inner object; the finalizer skips it,
                // because it may already have been finalized.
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

        public SmartOperation()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.SmartOperation();
        }

        public string Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option)
        {
            // Null fills the inner bumonDataPath slot, so this four-argument form behaves like
            // SmartOperation2 called with bumonDataPath null.
            return JsonUtility.ToJsonString(instance.Execute(parent, jsonDataPath, jigyoshoToken, option, null));
        }
    }
}
