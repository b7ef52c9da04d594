/*
 * Converts between a boxed double and decimal for WPF bindings; null or DBNull becomes null going
 * forward and DBNull.Value coming back.
 */
using System;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    public class DoubleToDecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            else
            {
                // The unbox needs an exact boxed double; a boxed int or float raises
                // InvalidCastException before any widening happens.
                return (decimal)(double)value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            else
            {
                return (double)(decimal)value;
            }
        }
    }
}
