/*
 * Reads values under HKEY_CURRENT_USER read-only, returning null or default(T) instead of throwing
 * when the key or value is missing or the read fails.
 */
using Microsoft.Win32;

namespace Obtato.Kyuyo.Common.Utilities
{
    public static class RegistryUtility
    {
        /// <summary>
        /// レジストリから現カレントユーザーの値を取得する。
        /// 値の型が文字列以外でも文字列に変換して返す。
        /// 取得できない場合はnullを返す
        /// </summary>
        /// <param name="path">HKEY_CURRENT_USERから始める</param>
        /// <param name="name">キー　デフォルトは空文字</param>
        public static string GetCurrentUserValue(string path, string name)
        {
            try
            {
                string result = null;
                // A missing key gives null here, and any exception falls to the catch, which
                // returns null.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, false))
                {
                    if (key != null)
                    {
                        object o = key.GetValue(name);
                        if (o != null)
                        {
                            // Non-string values are rendered with ToString, e.g. a DWORD 1 becomes
                            // "1" and a multi-string value becomes the array type name.
                            return o.ToString();
                        }
                    }
                }
                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// レジストリから現カレントユーザーの値を取得する。
        /// 型を指定できる。
        /// 指定した型へのキャストに失敗したらnullを返す
        /// </summary>
        /// <typeparam name="T">取得したい値の型</typeparam>
        /// <param name="path">HKEY_CURRENT_USERから始める</param>
        /// <param name="name">キー　デフォルトは空文字</param>
        public static T GetCurrentUserValue<T>(string path, string name)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, false))
                {
                    if (key == null)
                    {
                        // For value types, default(T) cannot be told apart from a stored zero,
                        // e.g. 0 for int.
                        return default(T);
                    }

                    object o = key.GetValue(name);
                    if (o == null)
                    {
                        return default(T);
                    }

                    // This is an unboxing cast, so the stored type must match exactly: a DWORD
                    // read as long throws InvalidCastException, and the catch then returns 0.
                    return (T)o;
                }
            }
            catch
            {
                return default(T);
            }
        }
    }
}
