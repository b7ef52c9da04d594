/*
 * String helpers: parsing to int with a fallback value, and UTF-8 encoding used for request bodies
 * and Base64 form data.
 */
using System;
using System.Text;

namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// 文字列拡張メソッド
    /// </summary>
    static class StringExtension
    {
        /// <summary>
        /// 文字列を数値に変換する
        /// </summary>
        /// <param name="s"></param>
        /// <param name="valueOnFailuer">変換失敗時の値</param>
        /// <returns>変換後の数値</returns>
        public static int ToInt(this string s, int valueOnFailuer = 0)
        {
            int intValue = 0;
            // TryParse fails on null, empty, non-numeric or out-of-range text. For example, "12"
            // gives 12 and "abc" gives valueOnFailuer.
            if (Int32.TryParse(s, out intValue))
            {
                return intValue;
            }
            else
            {
                return valueOnFailuer;
            }
        }


        /// <summary>
        /// 文字列のUTF-8バイト列(byte[])を返す
        /// </summary>
        /// <param name="s">文字列</param>
        /// <returns>文字列のUTF-8バイト列</returns>
        public static byte[] ToUTF8Bytes(this string s)
        {
            // GetBytes adds no byte-order mark.
            return Encoding.UTF8.GetBytes(s);
        }
    }
}
