/*
 * Shows an int with group separators and no decimals through the N0 format, so 25000 gives 25,000
 * where the separator is a comma. Null or a value of any other type gives an empty string.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// intをstringに変換するクラス
    /// </summary>
    public class IntToStringConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            if (value != null && value.GetType() == typeof(int))
            {
                result = ((int)value).ToString("N0");
            }

            return result;
        }

        public object ConvertBack(
            object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal result = 0;

            // Unparsable text, including null, gives 0.
            decimal.TryParse((string)value, out result);

            return result;
        }

        #endregion
    }
}
