using System.Runtime.Serialization;

namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// マイポータルの設定 (設定画面で変える内容)。
    /// </summary>
    [DataContract(Name = "Config", Namespace = "")]
    internal class ConfigFile
    {
        private const string FileName = "Obtato.MessageCenter.Config.xml";

        /// <summary>読み込んだ (または作った) 設定</summary>
        public static ConfigFile Instance { get; private set; }

        /// <summary>サービス・ログオンで起動したときの設定</summary>
        [DataMember(Order = 0)]
        public WindowSetting Service { get; set; }

        /// <summary>製品から起動したときの設定</summary>
        [DataMember(Order = 1)]
        public WindowSetting ProductStart { get; set; }

        private ConfigFile()
        {
            this.Service = new WindowSetting { ShowWindow = true };
            this.ProductStart = new WindowSetting { ShowWindow = true };
        }

        /// <summary>設定ファイルを読み込みます。ファイルが無いときは FileNotFoundException になります。</summary>
        public static void Load()
        {
            var loaded = SettingFile.Read<ConfigFile>(FileName);
            loaded.Service = loaded.Service ?? new WindowSetting { ShowWindow = true };
            loaded.ProductStart = loaded.ProductStart ?? new WindowSetting { ShowWindow = true };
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
    }
}
