/*
 * A one-way binding converter that turns a long id into whatever
 * Application.Current.GetUserFusenImage returns for that id.
 */
using System;
using System.Text;
using System.Windows.Data;
using Obtato.Kyuyo.Nencho.MainWindowLib.Extensions;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls
{
    public class FusenColorIdConverter : IValueConverter
    {

        object IValueConverter.Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Fall back to id 1 when the value is not a long.
            if (value == null || !(value is long))
            {
                return System.Windows.Application.Current.GetUserFusenImage(1);
            }

            return System.Windows.Application.Current.GetUserFusenImage((long)value);           
        }

        object IValueConverter.ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the forward direction is supported; any attempt to convert back throws.
            throw new NotSupportedException();
        }
    }
}
