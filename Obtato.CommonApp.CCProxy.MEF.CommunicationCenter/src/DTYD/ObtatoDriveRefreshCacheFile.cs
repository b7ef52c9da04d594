/*
 * Adapts the Communication-layer ObtatoDriveRefreshCacheFile. Execute forwards a parent handle and
 * a data path, then serializes the inner result with JsonUtility. Dispose follows the usual
 * pattern: the explicit call releases the inner object once, and the finalizer only marks the
 * wrapper disposed.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// 退避先のファイルの更新情報を強制更新する
    /// </summary>
    public class ObtatoDriveRefreshCacheFile : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveRefreshCacheFile instance;

        ~ObtatoDriveRefreshCacheFile()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag stops a second Dispose from calling into a field that is now null.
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

        /// <summary>
        /// Owns the inner ObtatoDriveRefreshCacheFile from construction until Dispose(true), which
        /// sets it to null.
        /// </summary>
        public ObtatoDriveRefreshCacheFile()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveRefreshCacheFile();
        }

        public string Execute(IntPtr parent, string dataPath)
        {
            // The path is passed without checks, and the JSON shape is whatever JsonUtility
            // produces for the inner result type.
            return JsonUtility.ToJsonString(instance.Execute(parent, dataPath));
        }
    }
}
