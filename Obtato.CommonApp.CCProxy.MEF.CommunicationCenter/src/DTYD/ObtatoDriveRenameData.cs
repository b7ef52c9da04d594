/*
 * Adapts the Communication-layer ObtatoDriveRenameData. Execute forwards a parent handle plus old
 * and new paths, then serializes the inner result with JsonUtility. The first explicit Dispose
 * releases the inner object, the finalizer only sets the flag, and later calls do nothing.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// 指定ファイルのリネームを行う
    /// </summary>
    public class ObtatoDriveRenameData : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveRenameData instance;

        ~ObtatoDriveRenameData()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Explicit disposal only, because finalizers must not use other managed objects.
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

        /// <summary>
        /// Owns the inner ObtatoDriveRenameData from construction until Dispose(true), which sets
        /// it to null.
        /// </summary>
        public ObtatoDriveRenameData()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveRenameData();
        }

        public string Execute(IntPtr parent, string oldDataPath, string newDataPath)
        {
            // The argument order matters: the old path comes before the new path, exactly as the
            // inner Execute receives them.
            return JsonUtility.ToJsonString(instance.Execute(parent, oldDataPath, newDataPath));
        }
    }
}
