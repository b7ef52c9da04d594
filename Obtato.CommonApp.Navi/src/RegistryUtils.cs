using System;
using Microsoft.Win32;

namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// HKEY_CURRENT_USER 配下のレジストリ読み書き
    /// </summary>
    public static class RegistryUtils
    {
        /// <summary>
        /// HKEY_CURRENT_USER\path の値 name を読む。
        /// キーや値がない、型が違う、読めない場合は defaultValue を返して false。
        /// </summary>
        public static bool TryReadRegistryKey<T>(string path, string name, out T value, T defaultValue)
        {
            value = defaultValue;
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path, false))
                {
                    if (key?.GetValue(name) is T read)
                    {
                        value = read;
                        return true;
                    }
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
            }
            return false;
        }

        /// <summary>
        /// HKEY_CURRENT_USER\path（なければ作成）に値 name を書く。書けなかった場合は false。
        /// </summary>
        public static bool WriteRegistryKey<T>(string path, string name, T value)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
                {
                    key.SetValue(name, value);
                    return true;
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                return false;
            }
        }
    }
}
