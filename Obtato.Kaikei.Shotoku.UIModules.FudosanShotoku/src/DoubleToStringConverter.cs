/*
 * Formats a boxed double as a grouped whole-number string for display and parses edited text back
 * to double; null or DBNull gives null one way and DBNull.Value the other.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    public class DoubleToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            else
            {
                // "###,##0" rounds to an integer with group separators, e.g. 1234567.6 gives
                // "1,234,568" and 0.2 gives "0".
                return ((double)value).ToString("###,##0");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            else
            {
                double result = 0;
                // Text that fails to parse leaves result at 0, so "abc" comes back as 0.0 rather
                // than being rejected.
                double.TryParse((string)value, out result);
                return result;
            }
        }
    }
}
