/*
 * Adapts the Communication-layer ObtatoDriveDownloadData. Execute forwards a parent handle, two
 * ids, a data path and two delegates, then serializes the inner result with JsonUtility. The
 * progress and cancel delegates are handed over untouched, so the inner code decides when to call
 * them and on which thread. The wrapper disposes the inner object on the first explicit Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// Obtato Driveからデータをダウンロードする.
    /// </summary>
    public class ObtatoDriveDownloadData : IDisposable
    {
        private bool isDisposed;

        /// <summary>
        /// The field is typed by the interface, but the constructor always builds the concrete
        /// Communication ObtatoDriveDownloadData.
        /// </summary>
        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.IObtatoDriveDownloadData instance;

        ~ObtatoDriveDownloadData()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Only the explicit path releases the inner object; finalization skips managed
                // members.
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

        public ObtatoDriveDownloadData()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveDownloadData();
        }

        public string Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct)
        {
            // The callbacks may be invoked during this call, so callers must keep them valid until
            // Execute returns.
            return JsonUtility.ToJsonString(instance.Execute(parent, rootId, fileId, dataPath, callbackProgress, isCancelAct));
        }
    }
}
