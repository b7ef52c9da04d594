/*
 * WPF value converter that reports whether a bound value, read through its string form, is a
 * negative number, giving a bool. It works one way only: ConvertBack returns null.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.Library.Converters
{
    [ValueConversion(typeof(object), typeof(bool))]
    public class NumericNegativeConverter : IValueConverter
    {
        #region IValueConverter メンバ

        /// <summary>
        /// 負数か不か判定
        /// </summary>
        /// <remarks>
        /// value = null → false
        /// value 非数  → false
        /// value &lt; 0 → true
        /// value >= 0 → false
        /// </remarks>
        public object Convert(object value, Type targetType
            , object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }

            decimal decimalValue = 0;
            // Any type is accepted because its ToString() text is parsed with the current
            // culture's decimal rules. For example, -3.5 gives true, while 0 and "abc" both give
            // false.
            if (decimal.TryParse(value.ToString(), out decimalValue))
            {
                return decimalValue < 0;
            }
            else
            {
                return false;
            }
        }
        public object ConvertBack(
            object value, Type targetType
            , object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
