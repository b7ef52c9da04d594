using Microsoft.Win32;

namespace Obtato.IxroTo.BizLogic.NetworkSettingDialog
{
    /// <summary>
    /// ネットワーク設定 (接続先サービス、オンライン可否、タイムアウト、プロキシ) をレジストリ
    /// HKEY_CURRENT_USER\Software\Obtato\NetworkSetting から読みます。
    /// </summary>
    public static class NetworkSettingRegistry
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
