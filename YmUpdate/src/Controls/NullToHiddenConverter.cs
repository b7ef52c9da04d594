/*
 * Binding converter that hides an element while the bound value is null and shows it for any other
 * value.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// null→Hidden
    /// </summary>
    [ValueConversion(typeof(object), typeof(Visibility))]
    public class NullToHiddenConverter : IValueConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Hidden, unlike Collapsed, keeps the element's layout space, so the content around it
            // does not shift when a value arrives.
            return value == null ? Visibility.Hidden : Visibility.Visible;
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back is not supported and always gives null.
            return null;
        }
    }
}
