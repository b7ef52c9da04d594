/*
 * Keeps pairs of file id and lock id in one XML file under the application data path, guarded
 * across processes by a named mutex. Calls follow the YDInfo order: Begin takes the mutex or
 * throws MutexException, then ReadFile, changes to LockInfo, Commit (which throws when the write
 * fails) and End or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("YDLockInfo")]
    public class YDLockInfo : YDMutualExclusion
    {
        private const string MUTEX_NAME = "Obtato.Drive.Client.YDLockInfo";
        public const string FILE_NAME = "YDLockInfo.Dat";

        [XmlElement("LockInfo")]
        public List<LockInfo> LockInfo { get; set; }

        public YDLockInfo()
            : base(MUTEX_NAME)
        {
            LockInfo = new List<LockInfo>();
        }

        public void Begin()
        {
            if (!base.BeginTry())
            {
                throw new MutexException();
            }
        }

        public void ReadFile()
        {
            try
            {
                var o = FileUtility.Deserialize<YDLockInfo>(FileUtility.CombineWithYDPath(FILE_NAME));
                // A null result or an exception leaves the current list in place.
                if (o != null)
                {
                    LockInfo = o.LockInfo;
                }
            }
            catch
            {
            }
        }

        public void Commit()
        {
            if (!FileUtility.Serialize<YDLockInfo>(this, FileUtility.CombineWithYDPath(FILE_NAME)))
            {
                throw new Exception();
            }
        }
    }

    [Serializable]
    public class LockInfo
    {
        [XmlElement("FileID")]
        public long FileID { get; set; }

        [XmlElement("LockID")]
        public Guid LockID { get; set; }
    }
}
