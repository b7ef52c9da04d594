/*
 * Turns a property value into text, choosing the conversion from the property's declared type
 * rather than from the value itself. int, decimal, DateTime and double, nullable or not, use the
 * given format string. bool becomes "0" or "1", string passes through and any other type uses its
 * own ToString. CsvHelper calls this for every non-null field it writes.
 */
using System;
using System.Reflection;

namespace Obtato.CommonApp.Core.Util
{
    /// <summary>
    /// 文字列変換 ユーティリティ
    /// </summary>
    public class StringConvertUtility
    {
        /// <summary>
        /// オブジェクトを文字列に変換する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="pinfo"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string ToString(object value, PropertyInfo pinfo, string format = "")
        {
            // null gives an empty string, so pinfo is only read for non-null values.
            if (value == null)
            {
                return "";
            }

            if (pinfo.PropertyType == typeof(string))
            {
                return (string)value;
            }

            // A boxed int? that has a value is boxed as a plain int, so the cast works for both.
            // An empty format gives the general form, for example 1200 becomes "1200", while "#,0"
            // gives "1,200" under the current culture.
            if (pinfo.PropertyType == typeof(int) || pinfo.PropertyType == typeof(int?))
            {
                return ((int)value).ToString(format);
            }

            if (pinfo.PropertyType == typeof(decimal) || pinfo.PropertyType == typeof(decimal?))
            {
                return ((decimal)value).ToString(format);
            }

            if (pinfo.PropertyType == typeof(DateTime) || pinfo.PropertyType == typeof(DateTime?))
            {
                return ((DateTime)value).ToString(format);
            }

            if (pinfo.PropertyType == typeof(double) || pinfo.PropertyType == typeof(double?))
            {
                return ((double)value).ToString(format);
            }

            // false becomes "0" and true becomes "1", whatever format string was passed.
            if (pinfo.PropertyType == typeof(bool) || pinfo.PropertyType == typeof(bool?))
            {
                if ((bool)value == false)
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }

            return value.ToString();

        }

    }
}
