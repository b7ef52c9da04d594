/*
 * Keeps the list of file locks, each pairing a file ID with a lock GUID, persisted as XML in
 * YDLockInfo.Dat and guarded by its own named mutex. Use follows the same order as YDInfo: Begin,
 * ReadFile, change LockInfo, Commit, then End from the base class. Begin here takes no cancel
 * delegate, so it always waits the full retry period before failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// ドライブ用のロック情報
    /// </summary>
    [Serializable]
    [XmlRoot("YDLockInfo")]
    public class YDLockInfo : YDMutualExclusion
    {
        #region Propaty

        /// <summary>
        /// Mutex名
        /// </summary>
        private static readonly string MUTEX_NAME = "Obtato.Drive.Client.YDLockInfo";

        /// <summary>
        /// ファイル名
        /// </summary>
        private const string FILE_NAME = @"YDLockInfo.Dat";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YDLockInfo() : base(MUTEX_NAME)
        {
            // Starts empty, so a missing or unparsable file leaves no locks.
            this.LockInfo = new List<LockInfo>();
        }

        /// <summary>
        /// ロック情報
        /// </summary>
        [XmlElement("LockInfo")]
        public List<LockInfo> LockInfo { get; set; }

        #endregion

        /// <summary>
        /// YD情報の排他取得を行います。
        /// </summary>
        /// <exception cref="SeldeNoException"></exception>
        public void Begin()
        {
            // After ten three-second waits without the mutex, this fails with 73040, the same code
            // YDInfo.Begin uses.
            if (!this.BeginTry())
            {
                throw new SeldeNoException(73040);
            }
        }

        /// <summary>
        /// ファイルの読み込み
        /// </summary>
        public void ReadFile()
        {
            // The folder path must end with a separator for this concatenation to land inside it.
            string filePath = DTYDCommon.GetYdFolderPath() + FILE_NAME;
            if (File.Exists(filePath))
            {
                //ファイルを開く
                string xmlString1 = string.Empty;
                using (StreamReader streamReader = new StreamReader(filePath, Encoding.GetEncoding("UTF-8")))
                {
                    xmlString1 = streamReader.ReadToEnd();
                }

                //ファイルの読み込み
                try
                {
                    // A parse error is swallowed and the previous list is kept; on success the
                    // list is replaced.
                    YDLockInfo info = DTYDCommon.XmlDeserialize<YDLockInfo>(xmlString1);
                    this.LockInfo = info.LockInfo;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// コミットする
        /// </summary>
        public void Commit()
        {
            try
            {
                // Creates the storage folder, since the directory part of a separator-terminated
                // path is the folder itself.
                Directory.CreateDirectory(Path.GetDirectoryName(DTYDCommon.GetYdFolderPath()));
                string filePath = DTYDCommon.GetYdFolderPath() + FILE_NAME;

                string xmlString = DTYDCommon.XmlSerialize(this);

                // Passing false overwrites rather than appends, so the file holds only the latest
                // serialized state.
                using (StreamWriter streamWriter = new StreamWriter(filePath, false, Encoding.GetEncoding("UTF-8")))
                {
                    streamWriter.Write(xmlString);
                }
            }
            catch (Exception ex)
            {
                // Write failures surface as code 73050, the same as YDInfo, with the original
                // exception inside.
                throw new SeldeNoException(73050, ex);
            }
        }

        /// <summary>
        /// Mutex名を取得する
        /// </summary>
        /// <returns></returns>
        protected override string GetMutexName()
        {
            // ReBegin uses this name to reopen the lock-file mutex.
            return MUTEX_NAME;
        }
    }

    /// <summary>
    /// ロック情報
    /// </summary>
    [Serializable]
    public class LockInfo
    {
        /// <summary>
        /// ファイルID
        /// </summary>
        [XmlElement("FileID")]
        public long FileID { get; set; }

        /// <summary>
        /// ロックID
        /// </summary>
        [XmlElement("LockID")]
        public Guid LockID { get; set; }
    }
}
