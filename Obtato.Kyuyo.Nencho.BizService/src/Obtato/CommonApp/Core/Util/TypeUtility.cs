/*
 * Looks up a type's public properties by name and keeps the result per Type, so reflection is run
 * only once per type. It can also give the default value of a type known only at run time.
 * CsvHelper uses the property map to read the value of each column from each entity.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;

namespace Obtato.CommonApp.Core.Util
{
    /// <summary>
    /// Type　ユーティリティ
    /// </summary>
    public static class TypeUtility
    {
        /// <summary>
        /// キャッシュ
        /// </summary>
        private static Dictionary<Type, IDictionary<string, PropertyInfo>> _cache =
            new Dictionary<Type, IDictionary<string, PropertyInfo>>();

        /// <summary>
        /// プロパティ情報の Dictionary を取得する。(プロパティ名がキー)
        /// </summary>
        /// <param name="targetType"></param>
        /// <returns></returns>
        public static IDictionary<string, PropertyInfo> GetPropertyInfos(Type targetType)
        {
            // The first request for a type builds its map. Later requests return the same
            // dictionary instance, so callers must not change it.
            if (!_cache.ContainsKey(targetType))
            {
                PropertyInfo[] pinfos = targetType.GetProperties();
                Dictionary<string, PropertyInfo> dic = new Dictionary<string, PropertyInfo>();

                foreach (PropertyInfo pinfo in pinfos)
                {
                    // If two of the returned properties share a name, Add throws ArgumentException
                    // and nothing is cached for that type.
                    dic.Add(pinfo.Name, pinfo);
                }

                _cache[targetType] = dic;

            }

            return _cache[targetType];
        }


        /// <summary>
        /// プロパティ情報を返却する
        /// </summary>
        /// <param name="targetType"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static PropertyInfo GetPropertyinfo(Type targetType, string propertyName)
        {
            IDictionary<string, PropertyInfo> pinfos = GetPropertyInfos(targetType);
            // Unlike indexing the map directly, an unknown name gives null instead of an
            // exception.
            if (pinfos.ContainsKey(propertyName))
            {
                return pinfos[propertyName];
            }

            return null;
        }

        public static object GetDefaultValue(Type type)
        {
            // Closes the generic GetDefault over the given type, so default(T) can be had from a
            // Type object. For example, typeof(int) gives a boxed 0 and a reference type gives
            // null.
            MethodInfo mi = typeof(TypeUtility).GetMethod("GetDefault", BindingFlags.Static | BindingFlags.Public).MakeGenericMethod(type);
            // The empty array means the method is called with no arguments.
            return mi.Invoke(null, new Type[] { });
        }

        public static T GetDefault<T>()
        {
            return default(T);
        }
    }
}
