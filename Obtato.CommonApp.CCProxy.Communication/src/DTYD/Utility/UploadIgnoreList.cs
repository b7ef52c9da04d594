/*
 * Keeps two process-wide ignore lists behind one shared instance: drive file IDs whose upload is
 * to be skipped, and folder paths whose addition is to be skipped. Every list access takes the
 * static ReaderWriterLock, a reader lock for the Contains checks and a writer lock for changes.
 * Lookups can therefore run together, while a change runs alone. Entries are added once and leave
 * only through the Delete methods or Clear.
 */
using System.Collections.Generic;
using System.Threading;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// アップロードを無視するためのリストを管理するクラス
    /// </summary>
    public class UploadIgnoreList
    {
        #region フィールド
        /// <summary>
        /// Created on first access through Instance; the constructor is private, so no other code
        /// can create one.
        /// </summary>
        private static UploadIgnoreList _instance;
        private List<long> _ignoreUploadList = new List<long>();
        private List<string> _ignoreAddList = new List<string>();
        /// <summary>
        /// Static and shared by both lists, so a write to either list blocks readers of both.
        /// </summary>
        private static ReaderWriterLock _lock = new ReaderWriterLock();
        #endregion

        #region プロパティ
        /// <summary>
        /// インスタンス
        /// </summary>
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

        /// <summary>
        /// ドライブ
        /// </summary>
        public UploadIgnoreList ObtatoDrive { get; private set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private UploadIgnoreList()
        {
        }

        #region 無視アップロードリスト
        /// <summary>
        /// IDが含まれているかチェック
        /// </summary>
        /// <param name="targetId">ドライブのファイルID</param>
        /// <returns>含まれているかどうか</returns>
        public bool ContainsFileId(long targetId)
        {
            try
            {
                // A timeout of -1 waits without limit, and the finally releases the lock on every
                // return path.
                _lock.AcquireReaderLock(-1);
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

        /// <summary>
        /// 無視リストにファイルIDを登録する
        /// </summary>
        /// <param name="targetId">ドライブのファイルID</param>
        public void SetUploadList(long targetId)
        {
            try
            {
                _lock.AcquireWriterLock(-1);
                // Adding is idempotent, so an ID registered twice is still removed by a single
                // DeleteUploadList call.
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

        /// <summary>
        /// 無視リストからファイルIDを削除する
        /// </summary>
        /// <param name="targetId">ドライブのファイルID</param>
        public void DeleteUploadList(long targetId)
        {
            try
            {
                _lock.AcquireWriterLock(-1);
                // Removing an ID that is not listed does nothing.
                _ignoreUploadList.Remove(targetId);
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }
        #endregion

        #region 無視追加リスト
        /// <summary>
        /// リストにパスが含まれているかをチェック
        /// </summary>
        /// <param name="path">追加フォルダパス</param>
        /// <returns>含まれているかどうか</returns>
        public bool ContainsPath(string path)
        {
            try
            {
                _lock.AcquireReaderLock(-1);
                // Paths are compared by exact, case-sensitive string equality, so C:\A and c:\a
                // count as different entries.
                if (_ignoreAddList.Contains(path))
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

        /// <summary>
        /// 無視リストにフォルダパスを登録する
        /// </summary>
        /// <param name="path">追加フォルダパス</param>
        public void SetAddList(string path)
        {
            try
            {
                _lock.AcquireWriterLock(-1);
                if (!_ignoreAddList.Contains(path))
                {
                    _ignoreAddList.Add(path);
                }
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// 無視リストからフォルダパスを削除する
        /// </summary>
        /// <param name="path">削除フォルダパス</param>
        public void DeleteAddList(string path)
        {
            try
            {
                _lock.AcquireWriterLock(-1);
                _ignoreAddList.Remove(path);
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }
        #endregion

        /// <summary>
        /// リストの初期化処理
        /// </summary>
        public void Clear()
        {
            try
            {
                _lock.AcquireWriterLock(-1);
                // Fresh lists replace the old ones while the writer lock is held.
                _ignoreUploadList = new List<long>();
                _ignoreAddList = new List<string>();
            }
            finally
            {
                _lock.ReleaseWriterLock();
            }
        }
    }
}
