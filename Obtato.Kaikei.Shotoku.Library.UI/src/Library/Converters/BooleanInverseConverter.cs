using System;
using System.Globalization;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.Library.Converters
{
    /// <summary>
    /// Turns true into false and false into true, both ways. A null (an undetermined check box)
    /// stays null.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool))]
    public class BooleanInverseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Invert(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Invert(value);
        }

        private static object Invert(object value)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            return null;
        }
    }
}
