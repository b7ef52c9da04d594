/*
 * Reads one value from under HKEY_CURRENT_USER and returns it as text.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using Microsoft.Win32;

    /// <summary>
    /// レジストリ制御
    /// </summary>
    public static class RegistryUtility
    {
        /// <summary>
        /// カレントユーザーレジストリ値取得
        /// </summary>
        /// <param name="path"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetCurrentUserValue(string path, string name)
        {
            // The key is opened read-only and disposed on exit. A missing key or value gives
            // string.Empty, the same result as an empty value, and non-string values such as
            // numbers come back through ToString.
            using (var registryKey = Registry.CurrentUser.OpenSubKey(path, false))
            {
                if (registryKey != null)
                {
                    var value = registryKey.GetValue(name);
                    if (value != null)
                    {
                        return value.ToString();
                    }
                }
            }

            return string.Empty;
        }
    }
}
