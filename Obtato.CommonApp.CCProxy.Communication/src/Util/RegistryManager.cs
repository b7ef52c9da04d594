/*
 * Reads typed registry values for the current user or the local machine without letting an
 * exception escape. A missing key or value, or a value of a different type, gives the caller's
 * default, or in GetList simply fewer entries. Keys are opened read-only, and values are unboxed
 * straight to T.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// レジストリ管理クラス
    /// </summary>
    public class RegistryManager : IRegistryManager
    {
        /// <summary>
        /// 指定したキーの値を取得する
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="key">キー名</param>
        /// <param name="valueName">値名</param>
        /// <param name="defaultValue">取得不可時の既定値</param>
        /// <returns>指定したキーの値を取得したい場合はthaｔの値、取得できなかった場合はdefaultValue</returns>
        public T GetFromHKCU<T>(string key, string valueName, T defaultValue)
        {
            try
            {
                // OpenSubKey returns null for a missing key; GetValue on null then throws, and the
                // catch turns that into defaultValue.
                using (RegistryKey readKey = Registry.CurrentUser.OpenSubKey(key))
                {
                    var result = readKey.GetValue(valueName);
                    if (result == null)
                    {
                        return defaultValue;
                    }
                    // This is an unboxing cast, so T must be the exact stored type: a DWORD comes
                    // back as int, and asking for long throws InvalidCastException, which also
                    // yields defaultValue.
                    return (T)result;
                }
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 指定したキーの値を取得する
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="key">キー名</param>
        /// <param name="valueName">値名</param>
        /// <param name="defaultValue">取得不可時の既定値</param>
        /// <returns>指定したキーの値を取得したい場合はthaｔの値、取得できなかった場合はdefaultValue</returns>
        public T GetFromHKLM<T>(string key, string valueName, T defaultValue)
        {
            try
            {
                // Same flow as GetFromHKCU, but under HKEY_LOCAL_MACHINE.
                using (RegistryKey readKey = Registry.LocalMachine.OpenSubKey(key))
                {
                    var result = readKey.GetValue(valueName);
                    if (result == null)
                    {
                        return defaultValue;
                    }
                    return (T)result;
                }
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// リストの要素のキー・値のDictionaryを取得する
        /// </summary>
        public IDictionary<string, T> GetList<T>(string key, string valueName)
        {
            // The keys are the child key names, each mapped to that child's requested value.
            var result = new Dictionary<string, T>();

            try
            {
                // A missing parent key makes parentKey null, so names is null and the loop runs
                // over an empty sequence, returning an empty dictionary.
                using (var parentKey = Registry.LocalMachine.OpenSubKey(key))
                {
                    var names = parentKey?.GetSubKeyNames();
                    foreach (var name in names ?? Enumerable.Empty<string>())
                    {
                        // Each child is reopened by its full path under HKEY_LOCAL_MACHINE.
                        using (var childKey = Registry.LocalMachine.OpenSubKey(key + @"\" + name))
                        {
                            var value = childKey.GetValue(valueName);
                            // Children without the value are left out rather than mapped to a
                            // default.
                            if (value != null)
                            {
                                // A failure here or while opening a child ends the whole loop in
                                // the catch below, so the result holds only the children read
                                // before it. For example, if the second of three children stores a
                                // string while T is int, only the first child appears.
                                result[name] = (T)value;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

            return result;
        }
    }
}
