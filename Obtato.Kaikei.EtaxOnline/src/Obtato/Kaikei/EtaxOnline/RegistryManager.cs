/*
 * Reads a typed value from the current user's registry hive. It returns the caller's default when
 * the key or value is missing or when any step fails.
 */
using Microsoft.Win32;

namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// レジストリ管理クラス.
    /// e-Taxオンライン、且つモジュール固有のレジストリ値管理用。
    /// </summary>
    class RegistryManager
    {
        /// <summary>
        /// HKCUからレジストリ値を取得する（なければdefaultValue）
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="valueName">値名</param>
        /// <param name="defaultValue">取得できなかった場合のデフォルト値</param>
        /// <returns>HKCUから取得したレジストリ値</returns>
        public static T GetFromHKCU<T>(string key, string valueName, T defaultValue)
        {
            try
            {
                using (var rKey = Registry.CurrentUser.OpenSubKey(key))
                {
                    if (rKey == null)
                    {
                        return defaultValue;
                    }

                    var value = rKey.GetValue(valueName);
                    if (value == null)
                    {
                        return defaultValue;
                    }

                    // A value of another registry type, such as a DWORD read as a string, fails
                    // this cast and returns the default through the catch.
                    return (T)value;
                }
            }
            catch
            {
                // Every exception is swallowed here, including access errors, so callers never see
                // registry failures.
                return defaultValue;
            }
        }
    }
}
