/*
 * Formats an optional decimal for display as a whole number with group separators. Formatting back
 * from text is not supported.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics
{
    /// <summary>
    /// Decimal→string変換
    /// </summary>
    public class DecimalToStringConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType
            , object parameter, CultureInfo culture)
        {
            // Null stays null. Any other value must be a boxed decimal, or the cast throws. Under
            // a comma-grouping current culture, 1234567.4 gives "1,234,567".
            return !((decimal?)value).HasValue ? null : ((decimal)value).ToString("N0");
        }

        public object ConvertBack(object value, Type targetType
            , object parameter, CultureInfo culture)
        {
            return "";
        }

        #endregion
    }
}
