/*
 * Stores the version and time of the last login and the cache-keeping settings, an on/off flag and
 * a day count, in one XML file. LoadFile falls back to a new default object, and writes it out,
 * whenever the read yields null or any nested section is null. The Set methods change only memory,
 * so SaveFile must follow for the changes to reach the file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    [Serializable]
    [XmlRoot("Settings")]
    public class YDSettings
    {
        private const string FILE_PATH_Z140 = "YDSettings.Dat";
        public const int DEFAULT_SAVE_DAYS = 10;

        public YDSettings()
        {
            // A new instance always has both sections, so the default that LoadFile writes has the
            // full structure.
            Version = Version ?? new LastLoginVersion();
            Cache = Cache ?? new CacheSettings();
        }

        [XmlElement("LastLoginVersion")]
        public LastLoginVersion Version { get; set; }

        [XmlElement("CacheSettings")]
        public CacheSettings Cache { get; set; }

        public static YDSettings LoadFile()
        {
            var setting = FileUtility.Deserialize<YDSettings>(FILE_PATH_Z140);
            // Any null section causes the whole file to be replaced, dropping the values it did
            // hold.
            if (!IsValid(setting))
            {
                setting = new YDSettings();
                FileUtility.Serialize<YDSettings>(setting, FILE_PATH_Z140);
            }
            return setting;
        }

        /// <summary>
        /// Must be called before LoadFile to learn whether a file existed, since LoadFile writes
        /// one when none can be read.
        /// </summary>
        public static bool IsFileExists()
        {
            var path = FileUtility.CombineWithYDPath(FILE_PATH_Z140);
            return System.IO.File.Exists(path);
        }

        private static bool IsValid(YDSettings setting)
        {
            return setting != null
                && setting.Version != null
                && setting.Cache != null
                && setting.Cache.SaveSetting != null;
        }

        public void Initialize()
        {
            FileUtility.Initialize<YDSettings>(this);
        }

        public void SaveFile()
        {
            FileUtility.Serialize<YDSettings>(this, FILE_PATH_Z140);
        }

        public void SetLastLoginVersion()
        {
            if (Version == null)
            {
                Version = new LastLoginVersion();
            }
            // Local time, written as an XML dateTime.
            Version.Date = System.DateTime.Now;
            // Empty when the version cannot be read.
            Version.FileVersion = GetCurrentEntryAssemblyVersion();
        }

        public void SetCacheSettings(bool isEnabled, int days = -1)
        {
            if (Cache == null)
            {
                Cache = new CacheSettings();
            }
            if (Cache.SaveSetting == null)
            {
                Cache.SaveSetting = new Save();
            }
            Cache.SaveSetting.IsEnabled = isEnabled;
            // A negative days value, including the default -1, keeps the current count, while 0 or
            // more replaces it. Example: on a default object SetCacheSettings(false) leaves Days
            // at 10, and SetCacheSettings(true, 30) sets it to 30.
            Cache.SaveSetting.Days = days < 0 ? Cache.SaveSetting.Days : days;
        }

        public string GetCurrentEntryAssemblyVersion()
        {
            try
            {
                // A null entry assembly or unreadable version info ends in the catch; otherwise
                // the result is formatted as major.minor.build.private, e.g. 1.2.3.4.
                var v = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
                return string.Format("{0}.{1}.{2}.{3}", v.FileMajorPart, v.FileMinorPart, v.FileBuildPart, v.FilePrivatePart);
            }
            catch
            {
                return "";
            }
        }

        [Serializable]
        [XmlType("LastLoginVersion")]
        public class LastLoginVersion
        {
            private string _fileVersion = "";

            [XmlElement("FileVersion")]
            public string FileVersion
            {
                get
                {
                    return _fileVersion;
                }
                set
                {
                    _fileVersion = value;
                }
            }

            [XmlElement("Date", DataType = "dateTime")]
            public DateTime Date { get; set; }
        }

        [Serializable]
        [XmlType("CacheSettings")]
        public class CacheSettings
        {
            public CacheSettings()
            {
                SaveSetting = SaveSetting ?? new Save();
            }

            [XmlElement("Save")]
            public Save SaveSetting { get; set; }
        }

        [Serializable]
        [XmlType("Save")]
        public class Save
        {
            /// <summary>
            /// These values apply when the attributes are absent: enabled, and DEFAULT_SAVE_DAYS,
            /// which is 10.
            /// </summary>
            private bool _isEnabled = true;
            private int _days = DEFAULT_SAVE_DAYS;

            [XmlAttribute("isEnabled")]
            public bool IsEnabled
            {
                get
                {
                    return _isEnabled;
                }
                set
                {
                    _isEnabled = value;
                }
            }

            [XmlAttribute("days")]
            public int Days
            {
                get
                {
                    return _days;
                }
                set
                {
                    _days = value;
                }
            }
        }
    }
}
