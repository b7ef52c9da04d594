using Microsoft.Win32;

namespace Obtato.IxroTo.BizLogic.NetworkSettingDialog
{
    /// <summary>
    /// ネットワーク設定 (接続先サービス、オンライン可否、タイムアウト、プロキシ) をレジストリ
    /// HKEY_CURRENT_USER\Software\Obtato\NetworkSetting から読みます。
    /// 製品ごとの設定 (センター情報、アップデート、表示の設定) は、その下の製品 ID のキーに置き、インスタンスで読み書きします。
    /// </summary>
    public class NetworkSettingRegistry
    {
        public const string KeyPath = @"Software\Obtato\NetworkSetting";

        /// <summary>タイムアウトが設定されていないときの秒数</summary>
        public const int DefaultTimeoutSec = 60;

        /// <summary>通信のタイムアウト (秒) を取得します。</summary>
        public static int GetTimeoutSec()
        {
            return GetInt("TimeoutSec") ?? DefaultTimeoutSec;
        }

        /// <summary>文字列の値を取得します。なければ null です。</summary>
        public static string GetString(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }

        /// <summary>製品を起動したときにセンター情報を取得するかどうか</summary>
        public bool IsCenterAutoReload { get; set; }

        /// <summary>アップデートを自動で確認するかどうか</summary>
        public bool IsUpdateAutoMode { get; set; }

        /// <summary>オンラインモジュールを実行するかどうか</summary>
        public bool IsOnlineModuleExec { get; set; }

        /// <summary>仕訳アドバイザーを使うかどうか</summary>
        public bool IsShiwakeAdvisorMode { get; set; }

        /// <summary>通信のタイムアウト (秒)</summary>
        public int TimeOutSec { get; set; }

        /// <summary>お知らせにアクセスするかどうか</summary>
        public bool IsShowObtatoInfo { get; set; }

        /// <summary>全般情報にアクセスするかどうか</summary>
        public bool IsShowAllInfo { get; set; }

        /// <summary>FAQ にアクセスするかどうか</summary>
        public bool IsShowFAQ { get; set; }

        /// <summary>クイックナビゲータを従来の表示にするかどうか</summary>
        public bool IsQuickNavigatorClassicalMode { get; set; }

        /// <summary>製品の設定を読み込みます。設定のない項目は既定値 (表示の従来モードだけ false、ほかは true) です。</summary>
        /// <param name="moduleId">製品 ID</param>
        public void Load(string moduleId)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath + "\\" + moduleId))
            {
                this.IsCenterAutoReload = GetFlag(key, "CenterAutoReload", true);
                this.IsUpdateAutoMode = GetFlag(key, "UpdateAutoMode", true);
                this.IsOnlineModuleExec = GetFlag(key, "OnlineModuleExec", true);
                this.IsShiwakeAdvisorMode = GetFlag(key, "ShiwakeAdvisorMode", true);
                this.IsShowObtatoInfo = GetFlag(key, "ShowObtatoInfo", true);
                this.IsShowAllInfo = GetFlag(key, "ShowAllInfo", true);
                this.IsShowFAQ = GetFlag(key, "ShowFAQ", true);
                this.IsQuickNavigatorClassicalMode = GetFlag(key, "QuickNavigatorClassicalMode", false);
            }
            this.TimeOutSec = GetTimeoutSec();
        }

        /// <summary>製品の設定を保存します。タイムアウトはすべての製品に共通です。</summary>
        /// <param name="moduleId">製品 ID</param>
        public void Save(string moduleId)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath + "\\" + moduleId))
            {
                key.SetValue("CenterAutoReload", this.IsCenterAutoReload ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("UpdateAutoMode", this.IsUpdateAutoMode ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("OnlineModuleExec", this.IsOnlineModuleExec ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("ShiwakeAdvisorMode", this.IsShiwakeAdvisorMode ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("ShowObtatoInfo", this.IsShowObtatoInfo ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("ShowAllInfo", this.IsShowAllInfo ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("ShowFAQ", this.IsShowFAQ ? 1 : 0, RegistryValueKind.DWord);
                key.SetValue("QuickNavigatorClassicalMode", this.IsQuickNavigatorClassicalMode ? 1 : 0, RegistryValueKind.DWord);
            }
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("TimeoutSec", this.TimeOutSec, RegistryValueKind.DWord);
            }
        }

        private static bool GetFlag(RegistryKey key, string name, bool defaultValue)
        {
            var value = key == null ? null : key.GetValue(name);
            return value is int ? (int)value != 0 : defaultValue;
        }

        /// <summary>数値の値を取得します。なければ null です。</summary>
        public static int? GetInt(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                var value = key == null ? null : key.GetValue(name);
                return value is int ? (int)value : (int?)null;
            }
        }
    }
}
