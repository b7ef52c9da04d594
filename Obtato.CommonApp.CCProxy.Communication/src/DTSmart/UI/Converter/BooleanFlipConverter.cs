/*
 * WPF value converter that inverts a boolean for one-way bindings; converting back is not
 * supported and throws.
 */
using System;
using System.Windows.Data;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.Converter
{
    class BooleanFlipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-boolean value counts as false, so it converts to true.
            return !(value as bool?).GetValueOrDefault();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
