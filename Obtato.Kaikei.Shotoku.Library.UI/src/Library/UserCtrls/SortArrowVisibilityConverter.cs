/*
 * Converter for sort-arrow glyphs: shows an arrow only when the bound sort direction equals the
 * direction passed as parameter, and collapses it for null, a different direction, or values that
 * fail to cast.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Data;
using System;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    [System.Windows.Data.ValueConversion(typeof(System.Nullable<System.ComponentModel.ListSortDirection>), typeof(Visibility), ParameterType=typeof(ListSortDirection))]
    public class SortArrowVisibilityConverter : MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return Visibility.Collapsed;
                }
                // Both sides are unboxed; a parameter given as a plain string in XAML fails the
                // cast and ends up Collapsed through the catch.
                if ((ListSortDirection)value == (ListSortDirection)parameter)
                {
                    return Visibility.Visible;
                }
            }
            catch {
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();

        }

        /// <summary>
        /// Lets the converter be written inline as a markup extension; each use gets a new
        /// instance.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new SortArrowVisibilityConverter();
        }
    }
}
