/*
 * Tracks files the client has opened and created in one XML file under the application data path.
 * Each record holds lock ids, local paths, the owning user and a tree of file entries. A named
 * system mutex from YDMutualExclusion guards the file across processes: callers take it with
 * Begin, reload with ReadFile, change the lists, write with Commit and release it with End or
 * Dispose. Begin and Commit throw on failure, while ReadFile ignores every failure and keeps the
 * current lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("AppExecute")]
    public class YDInfo : YDMutualExclusion
    {
        /// <summary>
        /// Every YDInfo instance, in any process, opens this same named mutex, so instances exclude
        /// each other.
        /// </summary>
        private const string MUTEX_NAME = "Obtato.Drive.Client.YDInfo";
        public const string FILE_NAME = "YDInfo.Dat";

        [XmlElement("OpenFile")]
        public List<OpenFileInfo> OpenFiles;

        [XmlElement("CreateFile")]
        public List<CreateFileInfo> CreateFiles;

        public YDInfo()
            : base(MUTEX_NAME)
        {
            OpenFiles = new List<OpenFileInfo>();
            CreateFiles = new List<CreateFileInfo>();
        }

        public void Begin()
        {
            // BeginTry waits up to ten times three seconds; after that an exception is thrown
            // instead of going on without the lock.
            if (!BeginTry())
            {
                throw new MutexException();
            }
        }

        public void ReadFile()
        {
            try
            {
                // A null result makes the member access throw, and the catch then leaves OpenFiles
                // and CreateFiles unchanged.
                var backup = FileUtility.Deserialize<YDInfo>(FileUtility.CombineWithYDPath(FILE_NAME));
                OpenFiles = backup.OpenFiles;
                CreateFiles = backup.CreateFiles;
            }
            catch
            {
            }
        }

        public void Commit()
        {
            // Serialize signals failure by returning false; throwing keeps the caller from going
            // on as if the data were saved.
            if (!FileUtility.Serialize<YDInfo>(this, FileUtility.CombineWithYDPath(FILE_NAME)))
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// One node of a file tree; children nest as FileInfo2 items inside a FileInfo array
        /// element, so trees of any depth round-trip through XML.
        /// </summary>
        public class FileInfo
        {
            [XmlElement("FileId")]
            public long FileId;

            [XmlElement("ParentId")]
            public long ParentId;

            [XmlElement("FileName")]
            public string FileName;

            /// <summary>
            /// Raw attribute byte; FileAttributeTypeExtension converts it to and from
            /// FileAttributeType.
            /// </summary>
            [XmlElement("FileAttribute")]
            public Byte FileAttribute;

            [XmlElement("FileVersion")]
            public int FileVersion;

            [XmlElement("FullPath")]
            public string FullPath;

            [XmlArray("FileInfo")]
            [XmlArrayItem("FileInfo2")]
            public List<FileInfo> Children;

            public FileInfo()
            {
                Children = new List<FileInfo>();
            }
        }

        [Serializable]
        public class BaseFileInfo
        {
            [XmlElement("User")]
            public User UserInfo { get; set; }

            [XmlElement("CacheFolder")]
            public String CacheFolder { get; set; }

            [XmlElement("CacheFolderID")]
            public long CacheFolderID { get; set; }

            /// <summary>
            /// A record with no user counts as the login user's. AuthInfoList is copied into a new
            /// list before the search, so the search runs over a snapshot.
            /// </summary>
            public bool IsLoginUserFile()
            {
                if (UserInfo == null) return true;
                // Matches only Obtato ID logins, comparing ids case-sensitively.
                return new List<AuthInfoBaseModel>(AppModel.Instance.Login.AuthInfoList).Any(n =>
                    n.AuthType == AuthenticationType.ObtatoId && UserInfo.IsObtatoID && string.Equals(n.Id, UserInfo.ID, StringComparison.Ordinal)
                );
            }
        }

        public class OpenFileInfo : BaseFileInfo
        {
            [XmlElement("RecordID")]
            public Guid RecordID;

            [XmlElement("LockInfo")]
            public Guid LockInfo;

            [XmlElement("OpenedFileName")]
            public string OpenedFileName;

            [XmlElement("OpenedFileID")]
            public long OpenedFileID;

            [XmlElement("OpenedFilePath")]
            public string OpenedFilePath;

            [XmlElement("ProcessName")]
            public string ProcessName;

            [XmlElement("MD5")]
            public string MD5;

            [XmlElement("RootFileInfo")]
            public List<FileInfo> Entities;

            [XmlElement("ImmediateUpload")]
            public bool ImmediateUpload;

            [XmlElement("OpenApp")]
            public int OpenApp;

            public OpenFileInfo()
            {
                Entities = new List<FileInfo>();
            }
        }

        public class CreateFileInfo : BaseFileInfo
        {
            [XmlElement("CreatedFileName")]
            public string CreatedFileName;

            [XmlElement("OpenFileRecordID")]
            public Guid OpenFileRecordID;
        }

        [Serializable]
        [XmlType("User")]
        public class User
        {
            [XmlAttribute("isObtatoID")]
            public Boolean IsObtatoID { get; set; }

            [XmlAttribute("id")]
            public String ID { get; set; }
        }


        private sealed class YDInfoCache
        {
            public YDInfo Data { get; set; }

            public static readonly YDInfoCache Instance = new YDInfoCache();

            private YDInfoCache()
            {
            }
        }
    }
}
