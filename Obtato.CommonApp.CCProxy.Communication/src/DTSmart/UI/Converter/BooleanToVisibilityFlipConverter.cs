/*
 * WPF value converter that maps a boolean to Visibility in reverse, so true collapses the element
 * and false shows it.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.Converter
{
    public class BooleanToVisibilityFlipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-boolean value counts as true, so the element is collapsed by default.
            return (value as bool?).GetValueOrDefault(true) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
