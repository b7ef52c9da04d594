/*
 * Reads and writes upload state that processes share through named memory-mapped files, and also
 * provides two thin wrappers that run drive workflows. Every reader and writer opens its mapping
 * and a named mutex inside each call, waits on that one shared mutex, and releases it in a finally
 * block, so accesses to the path, status, message and cache mappings are serialized with each
 * other. Readers return an empty string or the DEFAULT status when the mapping is absent or cannot
 * be opened. Writers never create a mapping: if the status mapping is absent or cannot be opened
 * for writing, nothing is written.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTYD
{
    /// <summary>
    /// Returns the shared process path stored in its mapping; the mapping handle and mutex are
    /// created and disposed inside each Execute call, so the instance holds no state.
    /// </summary>
    public sealed class GetSharedProcessPathFromMMF : IGetSharedProcessPathFromMMF
    {
        public string Execute()
        {
            using (IMMFManager mmfManager =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_SharedProcessPath))
            using (var mutex =
                new System.Threading.Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
            {
                try
                {
                    // WaitOne without a timeout blocks until the mutex is owned, so a call can
                    // wait indefinitely while another process holds it.
                    if (mutex.WaitOne())
                    {
                        // An absent mapping is an ordinary outcome here and yields an empty string
                        // rather than an error.
                        if (!mmfManager.IsExist())
                        {
                            return string.Empty;
                        }

                        if (mmfManager.Open())
                        {
                            // Read is generic over the structure type, so this type has to match
                            // the one the writing side stored in this mapping.
                            ObtatoDriveUploadEvent.ProcessInfo getData =
                                mmfManager.Read<ObtatoDriveUploadEvent.ProcessInfo>();
                            return getData.SharedProcessPath;
                        }
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
            // Reached when Open fails, which gives the same empty result as an absent mapping.
            return string.Empty;
        }

        /// <summary>
        /// Nothing to release, because the handles live only inside Execute.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Follows the same flow as the shared process path reader, but uses the upload folder mapping
    /// and its UploadInfo structure.
    /// </summary>
    public sealed class GetUploadFolderPathFromMMF : IGetUploadFolderPathFromMMF
    {
        public string Execute()
        {
            using (IMMFManager mmfManager =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_UploadFolderPath))
            using (var mutex =
                new System.Threading.Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
            {
                try
                {
                    if (mutex.WaitOne())
                    {
                        if (!mmfManager.IsExist())
                        {
                            return string.Empty;
                        }

                        if (mmfManager.Open())
                        {
                            ObtatoDriveUploadEvent.UploadInfo getData =
                                mmfManager.Read<ObtatoDriveUploadEvent.UploadInfo>();
                            return getData.UploadFolderPath;
                        }
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
            return string.Empty;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Follows the same flow against the status mapping; DEFAULT is returned both when the mapping
    /// is absent and when it cannot be opened.
    /// </summary>
    public sealed class GetUploadStatusFromMMF : IGetUploadStatusFromMMF
    {
        public ObtatoDriveUploadEvent.Status Execute()
        {
            using (IMMFManager mmfManager =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_UploadStatus))
            using (var mutex =
                new System.Threading.Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
            {
                try
                {
                    if (mutex.WaitOne())
                    {
                        if (!mmfManager.IsExist())
                        {
                            return ObtatoDriveUploadEvent.Status.DEFAULT;
                        }

                        if (mmfManager.Open())
                        {
                            ObtatoDriveUploadEvent.UploadStatus getData =
                                mmfManager.Read<ObtatoDriveUploadEvent.UploadStatus>();
                            return getData.Status;
                        }
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
            return ObtatoDriveUploadEvent.Status.DEFAULT;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Records an upload status in its mapping, and for FAILED also the error message.
    /// </summary>
    public sealed class SetExceptionInfoDataFromMMF : ISetExceptionInfoFromMMF
    {
        public void Execute(string message, ObtatoDriveUploadEvent.Status status = ObtatoDriveUploadEvent.Status.FAILED)
        {
            using (IMMFManager mmfManager =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_ExceptionMessage))
            using (IMMFManager mmfManagerStatus =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_UploadStatus))
            using (var mutex =
                new System.Threading.Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
            {
                try
                {
                    if (mutex.WaitOne())
                    {
                        // The status mapping is checked and opened first, so if it is missing
                        // nothing at all is written, not even the message.
                        if (!mmfManagerStatus.IsExist())
                        {
                            return;
                        }

                        if (!mmfManagerStatus.WriteOpen())
                        {
                            return;
                        }

                        // Any status other than FAILED is written on its own and the message
                        // argument is dropped; for example, Execute("x", Status.COMPLETE) changes
                        // only the status mapping.
                        if (status != ObtatoDriveUploadEvent.Status.FAILED)
                        {
                            ObtatoDriveUploadEvent.UploadStatus setDataStatus =
                                new ObtatoDriveUploadEvent.UploadStatus
                                {
                                    Status = status
                                };
                            mmfManagerStatus.Write(setDataStatus);
                            return;
                        }

                        // For FAILED the message mapping must also exist and open for writing;
                        // otherwise the method returns with the status left as it was, so FAILED
                        // is never recorded without its message.
                        if (!mmfManager.IsExist())
                        {
                            return;
                        }

                        if (!mmfManager.WriteOpen())
                        {
                            return;
                        }

                        ObtatoDriveUploadEvent.YDExceptionInfo setData =
                            new ObtatoDriveUploadEvent.YDExceptionInfo
                            {
                                YDExceptionMessage = message
                            };
                        // The message is written before the status, so by the time the status
                        // reads FAILED the matching message is already in place.
                        mmfManager.Write(setData);

                        ObtatoDriveUploadEvent.UploadStatus setDataStatus2 =
                            new ObtatoDriveUploadEvent.UploadStatus
                            {
                                Status = status
                            };
                        mmfManagerStatus.Write(setDataStatus2);
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Records an upload status, and for COMPLETE also the cache folder path, in the same order as
    /// the exception writer.
    /// </summary>
    public sealed class SetUploadInfoDataFromMMF : ISetUploadInfoFromMMF
    {
        public void Execute(
            System.IntPtr parent,
            string cacheFolderPath,
            ObtatoDriveUploadEvent.Status status = ObtatoDriveUploadEvent.Status.COMPLETE
        )
        {
            using (IMMFManager mmfManagerCache =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_CacheFolderPath))
            using (IMMFManager mmfManagerStatus =
                new MMFManager(ObtatoDriveUploadEvent.MMFName_UploadStatus))
            using (var mutex =
                new System.Threading.Mutex(false, ObtatoDriveUploadEvent.UploadMutexName))
            {
                try
                {
                    if (mutex.WaitOne())
                    {
                        if (!mmfManagerStatus.IsExist())
                        {
                            return;
                        }

                        if (!mmfManagerStatus.WriteOpen())
                        {
                            return;
                        }

                        // Statuses other than COMPLETE only update the status mapping, and
                        // cacheFolderPath is ignored.
                        if (status != ObtatoDriveUploadEvent.Status.COMPLETE)
                        {
                            ObtatoDriveUploadEvent.UploadStatus setDataStatus =
                                new ObtatoDriveUploadEvent.UploadStatus
                                {
                                    Status = status
                                };
                            mmfManagerStatus.Write(setDataStatus);
                            return;
                        }

                        // Without a writable cache mapping the method returns before touching the
                        // status, so COMPLETE is recorded only together with a cache path.
                        if (!mmfManagerCache.IsExist())
                        {
                            return;
                        }

                        if (!mmfManagerCache.WriteOpen())
                        {
                            return;
                        }

                        ObtatoDriveUploadEvent.UploadResultInfo setData =
                            new ObtatoDriveUploadEvent.UploadResultInfo
                            {
                                CacheFolderPath = cacheFolderPath
                            };

                        // The cache path is written first and the status second, the same order
                        // used for the failure message.
                        mmfManagerCache.Write(setData);

                        ObtatoDriveUploadEvent.UploadStatus setDataStatus2 =
                            new ObtatoDriveUploadEvent.UploadStatus
                            {
                                Status = status
                            };
                        mmfManagerStatus.Write(setDataStatus2);
                    }
                }
                finally
                {
                    mutex.ReleaseMutex();
                }
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Runs a file list workflow synchronously for the given root and file ids and returns its
    /// Result.
    /// </summary>
    public class ObtatoDriveGetFileList : IObtatoDriveGetFileList
    {
        public ObtatoDriveGetFileListResult Execute(long rootId, long fileId, string targetNameForward = "")
        {
            var getFileListWorkflow = new Communication.DTYD.ObtatoDriveGetFileListWorkflow(rootId, fileId, targetNameForward);
            // IntPtr.Zero is passed as the workflow's parent handle.
            getFileListWorkflow.Execute(System.IntPtr.Zero);

            return getFileListWorkflow.Result;
        }

        #region // インターフェースを実装
        private bool isDisposed = false;

        /// <summary>
        /// The finalizer and Dispose only set isDisposed; this class releases no resources.
        /// </summary>
        ~ObtatoDriveGetFileList()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }
            this.isDisposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

    /// <summary>
    /// Each call builds a fresh status checker workflow and returns its result directly, so no
    /// availability result is kept between calls.
    /// </summary>
    public class ObtatoDriveIsAvailable : IObtatoDriveIsAvailable
    {
        public IsAvailableResult Execute()
        {
            var statusChecker = new Communication.DTYD.StatusChecker.StatusCheckerWorkflow();
            return statusChecker.Execute();
        }

        #region // インターフェースを実装
        private bool isDisposed = false;

        ~ObtatoDriveIsAvailable()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// As in the file list wrapper, this only records that disposal happened.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }
            this.isDisposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
