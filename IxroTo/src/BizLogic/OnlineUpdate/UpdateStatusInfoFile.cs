using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obtato.IxroTo.BizLogic.OnlineUpdate
{
    /// <summary>
    /// 製品ごとのオンラインアップデートの状態 (最終通信日時、更新の有無、緊急情報) を保存するファイルです。
    /// </summary>
    [DataContract(Name = "UpdateStatus", Namespace = "")]
    public class UpdateStatusInfoFile
    {
        private const string FileName = "UpdateStatus.xml";

        /// <summary>自動通信を控える間隔</summary>
        internal static readonly TimeSpan RestraintInterval = TimeSpan.FromHours(24);

        private string directory;

        public UpdateStatusInfoFile(string directory)
        {
            this.directory = directory;
        }

        [DataMember]
        public DateTime LastCheckedUtcDateTime { get; set; }

        [DataMember]
        public DateTime LastReceivedUtcDateTime { get; set; }

        [DataMember]
        public bool IsNeedUpdate { get; set; }

        [DataMember]
        public bool IsUrgencyUpdate { get; set; }

        [DataMember]
        public string UrgencyMessage { get; set; }

        /// <summary>保存済みのファイルを読みます。なければ null を返します。</summary>
        public static UpdateStatusInfoFile Open(string directory)
        {
            var file = StatusFile.Read<UpdateStatusInfoFile>(Path.Combine(directory, FileName));
            if (file != null)
            {
                file.directory = directory;
            }
            return file;
        }

        public void Save()
        {
            StatusFile.Write(Path.Combine(this.directory, FileName), this);
        }

        /// <summary>前回のライセンス状態確認から間隔が過ぎていなければ true です。</summary>
        public bool IsConnectionRestraintForCheckLicenseState()
        {
            return DateTime.UtcNow < this.LastCheckedUtcDateTime + RestraintInterval;
        }

        /// <summary>
        /// 前回の更新情報取得から間隔が過ぎていなければ true です。
        /// 通信が集中しないよう、間隔は登録番号の通番で 0～59 分ずらします。
        /// </summary>
        public bool IsConnectionRestraintForAutoUpdate(ulong serialNumber)
        {
            var interval = RestraintInterval + TimeSpan.FromMinutes(serialNumber % 60);
            return DateTime.UtcNow < this.LastReceivedUtcDateTime + interval;
        }
    }

    /// <summary>
    /// 全製品で共有するオンラインアップデートの状態 (緊急情報の受信日時、自己アップデートの最新版) を保存するファイルです。
    /// </summary>
    [DataContract(Name = "CommonUpdateStatus", Namespace = "")]
    public class CommonUpdateStatusInfoFile
    {
        private const string FileName = "CommonUpdateStatus.xml";

        private string directory;

        public CommonUpdateStatusInfoFile(string directory)
        {
            this.directory = directory;
        }

        [DataMember]
        public DateTime UrgencyReceivedUtcDateTime { get; set; }

        [DataMember]
        public string SelfupdateLatestVersion { get; set; }

        /// <summary>保存済みのファイルを読みます。なければ null を返します。</summary>
        public static CommonUpdateStatusInfoFile Open(string directory)
        {
            var file = StatusFile.Read<CommonUpdateStatusInfoFile>(Path.Combine(directory, FileName));
            if (file != null)
            {
                file.directory = directory;
            }
            return file;
        }

        public void Save()
        {
            StatusFile.Write(Path.Combine(this.directory, FileName), this);
        }

        /// <summary>前回の更新通知から間隔が過ぎていなければ true です。</summary>
        public bool IsConnectionRestraintForUpdateNotification()
        {
            return DateTime.UtcNow < this.UrgencyReceivedUtcDateTime + UpdateStatusInfoFile.RestraintInterval;
        }
    }

    /// <summary>
    /// 状態ファイルを DataContract の XML で読み書きします。
    /// </summary>
    internal static class StatusFile
    {
        public static T Read<T>(string path) where T : class
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        public static void Write<T>(string path, T value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, value);
            }
        }
    }
}
