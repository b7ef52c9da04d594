/*
 * Adapts the Communication-layer ObtatoDriveGetFileList. Execute takes two ids and
 * targetNameForward, with no window handle, and serializes the inner result with JsonUtility. The
 * inner object lives until the first explicit Dispose, which disposes it and clears the field, and
 * later Dispose calls do nothing.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD
{
    /// <summary>
    /// 指定フォルダのファイル一覧を取得する
    /// </summary>
    public class ObtatoDriveGetFileList : IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.IObtatoDriveGetFileList instance;

        ~ObtatoDriveGetFileList()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            // The finalizer passes false and skips this, because the inner object may already be
            // finalized.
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
        /// The field is typed by IObtatoDriveGetFileList but always holds the concrete class built
        /// here.
        /// </summary>
        public ObtatoDriveGetFileList()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD.ObtatoDriveGetFileList();
        }

        public string Execute(long rootId, long fileId, string targetNameForward)
        {
            // The arguments go through unchanged; the inner Execute decides what an empty
            // targetNameForward means.
            return JsonUtility.ToJsonString(instance.Execute(rootId, fileId, targetNameForward));
        }
    }
}
