/*
 * Keeps one shared registry of items that upload handling should skip: numeric file ids in one
 * list and path strings in another. The single instance is created on first access through
 * Instance. Operations on the id list take a shared ReaderWriterLock: a reader lock for
 * ContainsFileId and a writer lock for the Set and Delete calls. Each release sits in finally, so
 * an early return still frees the lock. The path list methods take no lock. Both Set methods
 * ignore duplicates, so each value is stored once and a single Delete removes it.
 */
using System.Threading;
using System.Collections.Generic;

namespace Obtato.Drive.Client.Presentation
{
    public class UploadIgnoreList
    {

        #region Singleton
        private static UploadIgnoreList _instance = null;

        public static UploadIgnoreList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UploadIgnoreList();
                }
                if (_lock == null)
                {
                    _lock = new ReaderWriterLock();
                }
                return _instance;
            }
        }
        #endregion

        //FileSystemWatcher OnEvent標準で非同期で動作している可能性がある
        //UnitTestからのC-UD操作等EventHandler以外の操作の非同期対応を行う
        //AddListは同期対応済みの為それ以外のListを対象とする
        private static ReaderWriterLock _lock = new ReaderWriterLock();
        private List<long> _ignoreUploadList = new List<long>();
        private List<string> _ignoreAddList= new List<string>();

        private UploadIgnoreList()
        {
        }
        public UploadIgnoreList ObtatoDrive
        {
            get;
            private set;
        }
        public bool ContainsFileId(long targetId)
        {
            try
            {
                // Timeout.Infinite blocks until the lock is granted, so these calls never time
                // out.
                _lock.AcquireReaderLock(Timeout.Infinite);
                if (_ignoreUploadList.Contains(targetId))
                {
                    return true;
                }
                return false;
            }
            finally
            {
                _lock.ReleaseReaderLock();
            }
        }
        public void SetUploadList(long targetId)
        {
            try
            {
                _lock.AcquireWriterLock(Timeout.Infinite);
                if (!_ignoreUploadList.Contains(targetId))
                {
                    _ignoreUploadList.Add(targetId);
                }
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }
        public void DeleteUploadList(long targetId)
        {
            try
            {
                _lock.AcquireWriterLock(Timeout.Infinite);
                // Removing an id that is absent leaves the list unchanged.
                _ignoreUploadList.Remove(targetId);
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }

        public bool ContainsPath(string path)
        {
            if (_ignoreAddList.Contains(path))
            {
                return true;
            }
            return false;
        }
        public void SetAddList(string path)
        {
            if (!_ignoreAddList.Contains(path))
            {
                _ignoreAddList.Add(path);
            }
        }
        public void DeleteAddList(string path)
        {
            // List.Remove drops only the first match, and there is only one because SetAddList
            // skips duplicates.
            _ignoreAddList.Remove(path);
        }
    }
}
