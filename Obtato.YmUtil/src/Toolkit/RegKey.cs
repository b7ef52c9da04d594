using System;
using Microsoft.Win32;

namespace Obtato.YmUtil.Toolkit
{
    /// <summary>
    /// レジストリの値を読みます。
    /// </summary>
    public static class RegKey
    {
        /// <summary>
        /// "キー\値の名前" で指定した文字列の値を読みます。キーが HKEY_LOCAL_MACHINE\ で始まればそのルート、
        /// それ以外は HKEY_CURRENT_USER の下とみなします。値がなければ defaultValue を返します。
        /// </summary>
        public static string ReadString(string path, string defaultValue)
        {
            RegistryKey root = Registry.CurrentUser;
            const string Hklm = @"HKEY_LOCAL_MACHINE\";
            const string Hkcu = @"HKEY_CURRENT_USER\";
            if (path.StartsWith(Hklm, StringComparison.OrdinalIgnoreCase))
            {
                root = Registry.LocalMachine;
                path = path.Substring(Hklm.Length);
            }
            else if (path.StartsWith(Hkcu, StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(Hkcu.Length);
            }
            int split = path.LastIndexOf('\\');
            using (var key = split < 0 ? null : root.OpenSubKey(path.Substring(0, split)))
            {
                var value = key == null ? null : key.GetValue(path.Substring(split + 1)) as string;
                return value ?? defaultValue;
            }
        }
    }
}
