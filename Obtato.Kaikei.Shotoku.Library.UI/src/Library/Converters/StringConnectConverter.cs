/*
 * Multi-value converter that joins the bound values into one string, putting the parameter string
 * between neighbouring parts. Values that are not strings count as null and add nothing.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.Library.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class StringConnectConverter : IMultiValueConverter
    {
        #region IMultiValueConverter メンバ

        /// <summary>
        /// 文字列配列を連結する
        /// </summary>
        /// <remarks>
        /// parameter = null  → 接続なし
        /// parameter = ""    → 接続なし
        /// parameter != null → 文字列と parameter を接続。
        ///                     既にparameterで終了している場合は接続しない。
        /// </remarks>
        public object Convert(object[] value, Type targetType
            , object parameter, CultureInfo culture)
        {
            // A null or non-string parameter leaves connect null, and appending null adds nothing,
            // so the parts are then joined with no separator.
            string connect = parameter as string;//接続子

            // ans stays null only if the array is empty; the first pass turns it into at least "",
            // since concatenating null with null yields an empty string.
            string ans = null;//ans初期化
            foreach (object o in value)
            {
                // The separator is skipped when ans's last character equals connect, which can
                // only match a one-character connector. With ",", the parts "A" and "B" give
                // "A,B", and "A," and "B" also give "A,B".
                string s = o as string;

                //連結済み文字列、次の文字列共にnullまたは空ではなく、
                //かつ連結済み文字列の末尾が接続子でない場合、接続する。
                if (ans != null &&
                    ans != string.Empty &&
                    s != null &&
                    s != string.Empty &&
                    ans.Substring(ans.Length - 1, 1) != connect)
                {
                    //接続
                    ans += connect;
                }
                //連結
                ans += s;
            }
            return ans;
        }

        public object[] ConvertBack(
            object value, Type[] targetType
            , object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
