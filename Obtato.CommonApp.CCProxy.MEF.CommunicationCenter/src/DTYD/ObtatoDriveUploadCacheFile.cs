/*
 * Adapts the Communication-layer ObtatoDriveUploadCacheFile. Execute forwards a parent handle, old
 * and new paths and a string array, then serializes the inner result with JsonUtility. The first
 * explicit Dispose disposes the inner object; the finalizer path only marks the wrapper disposed.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// ローカルファイルパスに存在するファイルをYayoi Driveに更新（上書き）する.
    /// </summary>
    public class ObtatoDriveUploadCacheFile : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveUploadCacheFile instance;

        ~ObtatoDriveUploadCacheFile()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return here, so the inner object is disposed no more than once.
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
        /// Owns the inner ObtatoDriveUploadCacheFile from construction until Dispose(true), which
        /// sets it to null.
        /// </summary>
        public ObtatoDriveUploadCacheFile()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveUploadCacheFile();
        }

        public string Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList)
        {
            // separationDataList is passed by reference, not copied, so changes the inner code
            // makes to its elements are visible to the caller; null or empty arrays are forwarded
            // as is.
            return JsonUtility.ToJsonString(instance.Execute(parent, oldDataPath, newDataPath, separationDataList));
        }
    }
}
