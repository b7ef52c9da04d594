using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// 利用者ごとに、共有データ (事業所データ) を持っているかを覚えておくファイル。
    /// 持っていないと分かっている利用者は、自動取得で一覧を取りに行きません。
    /// </summary>
    [DataContract(Name = "ShareDataState", Namespace = "")]
    internal class ShareDataStateFile
    {
        private const string FileName = "Obtato.MessageCenter.ShareDataState.xml";

        /// <summary>読み込んだ内容 (Load の前は空)</summary>
        public static ShareDataStateFile Instance { get; private set; } = new ShareDataStateFile();

        [DataMember]
        public List<User> Users { get; set; } = new List<User>();

        /// <summary>ファイルを読み込みます。ファイルが無いときは FileNotFoundException になります。</summary>
        public static void Load()
        {
            var loaded = SettingFile.Read<ShareDataStateFile>(FileName);
            loaded.Users = loaded.Users ?? new List<User>();
            Instance = loaded;
        }

        /// <summary>利用者が共有データを持っているかを記録して保存します。</summary>
        public static void Record(string userId, bool hasShareData)
        {
            var user = Instance.Users.Find(u => u.UserId == userId);
            if (user == null)
            {
                user = new User { UserId = userId };
                Instance.Users.Add(user);
            }
            user.HasShareData = hasShareData;
            SettingFile.Write(FileName, Instance);
        }

        [DataContract(Namespace = "")]
        internal class User
        {
            [DataMember(Order = 0)]
            public string UserId { get; set; }

            [DataMember(Order = 1)]
            public bool HasShareData { get; set; }
        }
    }
}
