using System.Runtime.Serialization;

namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// マイポータルの設定 (設定画面で変える内容)。オンラインアップデート (067 の ConfigFile) が同じファイルを読みます。
    /// </summary>
    [DataContract(Name = "Config", Namespace = "")]
    internal class ConfigFile
    {
        private const string FileName = "Config.xml";

        /// <summary>読み込んだ (または作った) 設定</summary>
        public static ConfigFile Instance { get; private set; }

        /// <summary>サービス・ログオンで起動したときの設定</summary>
        [DataMember(Order = 0)]
        public WindowSetting Service { get; set; }

        /// <summary>製品から起動したときの設定</summary>
        [DataMember(Order = 1)]
        public WindowSetting ProductStart { get; set; }

        /// <summary>お知らせの通知レベル (この画面では変えず、読んだ値を書き戻す)</summary>
        [DataMember(Order = 2)]
        public NotificationSetting Notification { get; set; }

        private ConfigFile()
        {
            this.Service = new WindowSetting { ShowWindow = true };
            this.ProductStart = new WindowSetting { ShowWindow = true };
            this.Notification = new NotificationSetting { Level = 2 };
        }

        /// <summary>設定ファイルを読み込みます。ファイルが無いときは FileNotFoundException になります。</summary>
        public static void Load()
        {
            var loaded = SettingFile.Read<ConfigFile>(FileName);
            loaded.Service = loaded.Service ?? new WindowSetting { ShowWindow = true };
            loaded.ProductStart = loaded.ProductStart ?? new WindowSetting { ShowWindow = true };
            loaded.Notification = loaded.Notification ?? new NotificationSetting { Level = 2 };
            Instance = loaded;
        }

        /// <summary>既定の設定を作ります (画面はどの起動でも表示する)。</summary>
        public static void CreateInstance()
        {
            Instance = new ConfigFile();
        }

        public void Save()
        {
            SettingFile.Write(FileName, this);
        }

        /// <summary>起動時に画面を表示するかどうか</summary>
        [DataContract(Namespace = "")]
        internal class WindowSetting
        {
            [DataMember]
            public bool ShowWindow { get; set; }
        }

        /// <summary>お知らせの通知レベル</summary>
        [DataContract(Namespace = "")]
        internal class NotificationSetting
        {
            [DataMember]
            public int Level { get; set; }
        }
    }
}
