/*
 * Tells whether a product version is installed by checking whether a registry key exists under
 * HKEY_LOCAL_MACHINE.
 */
using Microsoft.Win32;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// 製品用ユーティリティクラス
    /// </summary>
    public class ProductUtil
    {
        /// <summary>
        /// 販売本体のレジストリパス
        /// </summary>
        private const string REGISTRYPATH_HANBAI = @"SOFTWARE\Obtato\Hanbai";

        /// <summary>
        /// 販売22のバージョンがインストールされているかを判定する
        /// </summary>
        /// <returns>true:インストール済み, false:未インストール</returns>
        public static bool IsInstallHanbai22()
        {
            // The subkey checked is SOFTWARE\Obtato\Hanbai\17.0.
            return IsInstallTargetVersion(REGISTRYPATH_HANBAI, "17.0");
        }

        /// <summary>
        /// レジストリを検索して、指定したバージョンがインストールされているかを判定する
        /// </summary>
        /// <param name="productRegistryPath">製品のレジストリパス</param>
        /// <param name="versionKeyName">バージョンのキー名</param>
        /// <returns>true:インストール済み,false:未インストール</returns>
        private static bool IsInstallTargetVersion(string productRegistryPath, string versionKeyName)
        {
            // For example, "SOFTWARE\Obtato\Hanbai" and "17.0" join into
            // "SOFTWARE\Obtato\Hanbai\17.0".
            string registryPath = string.Format(@"{0}\{1}", productRegistryPath, versionKeyName);

            try
            {
                // OpenSubKey opens the key read-only and returns null when the key does not exist.
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(registryPath))
                {
                    // Only the key's existence counts; no values are read, and the using block
                    // closes the key.
                    return registryKey != null;
                }
            }
            catch
            {
                // Any failure, such as denied access, is reported as not installed.
                return false;
            }
        }
    }
}
