/*
 * Resolves service URLs. Each property takes the resource string of the same name as its default,
 * then prefers a value with that name under the HKEY_LOCAL_MACHINE key named by
 * RegistryKey_DebugServiceURL. The properties are evaluated again on every access, so a registry
 * change is picked up on the next read.
 */
using System.Text;
using Microsoft.Win32;
using Obtato.VoucherViewer.Properties;

namespace Obtato.VoucherViewer.Common
{
    /// <summary>
    /// URLマネージャー
    /// </summary>
    public static class UrlManager
    {
        #region URL
        /// <summary>
        /// 開発用・UI系アクセス用URL
        /// </summary>
        public static string GetAccessKeyUrl { get { return GetUrl(nameof(Resources.GetAccessKeyURL)); } }
        public static string GetImageFileUrl { get { return GetUrl(nameof(Resources.GetImageFileURL)); } }

        /// <summary>
        /// 開発用・面付バウチャー用URL
        /// </summary>
        public static string GetUserInfoUrl { get { return GetUrl(nameof(Resources.GetUserInfoURL)); } }

        /// <summary>
        /// 開発用・面付バウチャー用URL
        /// </summary>
        public static string HasChecksumUrl { get { return GetUrl(nameof(Resources.HasChecksumURL)); } }

        /// <summary>
        /// 開発用・面付バウチャー用URL
        /// </summary>
        public static string RegIncompleteReportUrl { get { return GetUrl(nameof(Resources.RegIncompleteReportURL)); } }

        /// <summary>
        /// 開発用・面付バウチャー用URL
        /// </summary>
        public static string VoucherPageUrl { get { return GetUrl(nameof(Resources.VoucherPageURL)); } }

        /// <summary>
        /// 開発用・記帳代行画像ファイルアクセスURL
        /// </summary>
        public static string GetKichoImageFileUrl { get { return GetUrl(nameof(Resources.GetKichoImageFileURL)); } }

        #endregion

        #region Methods

        /// <summary>
        /// valueName serves as both the resource name and the registry value name.
        /// </summary>
        private static string GetUrl(string valueName)
        {
            var resourceValue = Resources.ResourceManager.GetString(valueName);
            return GetFromHKLM<string>(Properties.Resources.RegistryKey_DebugServiceURL, valueName, resourceValue);
        }

        /// <summary>
        /// Every failure falls back to defaultValue: a missing value returns it directly, and
        /// exceptions from a missing key or a wrong value type are caught.
        /// </summary>
        private static T GetFromHKLM<T>(string key, string valueName, T defaultValue)
        {
            try
            {
                using (var regkey = Registry.LocalMachine.OpenSubKey(key))
                {
                    // OpenSubKey returns null when the key does not exist, so this call throws and
                    // the catch returns the default.
                    object regValue = regkey.GetValue(valueName);
                    if (regValue == null) return defaultValue;
                    // A registry value that is not a string, such as a DWORD, fails this cast and
                    // also ends in the default.
                    return (T)regValue;
                }
            }
            catch
            {
                return defaultValue;
            }
        }
        #endregion
    }
}
