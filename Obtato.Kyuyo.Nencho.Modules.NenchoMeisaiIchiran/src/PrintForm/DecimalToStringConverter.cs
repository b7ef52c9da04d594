/*
 * Shows a decimal as a whole number with group separators, using the N0 format and the current
 * thread culture. For example, 1234567m gives 1,234,567 where the separator is a comma. Null or a
 * value that isn't a decimal gives an empty string.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// Decimalをstringに変換するクラス
    /// </summary>
    public class DecimalToStringConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            if (value != null && value.GetType() == typeof(decimal))
            {
                result = ((decimal)value).ToString("N0");
            }

            return result;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal result = 0;

            // Text that can't be parsed, including null, leaves the result at 0.
            decimal.TryParse((string)value, out result);

            return result;
        }

        #endregion
    }
}
