/*
 * WPF value converter that turns a multi-line string into an observable collection of its lines
 * for list binding; there is no back conversion.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.Converter
{
    /// <summary>
    /// 改行によって文字列を分割する変換クラス
    /// </summary>
    [ValueConversion(typeof(string), typeof(ObservableCollection<string>))]
    public class SplitLinesConverter : IValueConverter
    {
        /// <summary>
        /// 変換処理
        /// </summary>
        /// <param name="value">変換前データ</param>
        /// <param name="targetType">変換後タイプ</param>
        /// <param name="parameter">パラメータ</param>
        /// <param name="culture">カルチャ</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or any non-string value yields an empty collection rather than null.
            if (!(value is string)) return new ObservableCollection<string>();

            string item = value as string;
            // Only CRLF separates lines, so a bare LF stays inside an item; empty entries are
            // kept, so "a\r\n\r\nb" gives "a", "", "b", and a trailing CRLF adds a final empty
            // line.
            return new ObservableCollection<string>(item.Split(new string[] { "\r\n" }, StringSplitOptions.None));
        }

        /// <summary>
        /// 後方変換は行わない
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
