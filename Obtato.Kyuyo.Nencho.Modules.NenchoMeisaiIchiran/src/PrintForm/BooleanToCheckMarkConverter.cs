/*
 * Turns a value into the check-mark label used in print. Only a boxed bool equal to true gives the
 * label; null, false or a value of any other type gives an empty string.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// Booleanをstringに変換するクラス
    /// </summary>
    public class BooleanToCheckMarkConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            if (value != null && value.GetType() == typeof(bool) && (bool)value == true)
            {
                result = "✔ 年調対象";
            }

            return result;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
