/*
 * Binds flag bits of IncompleteContentType to check boxes. Convert reports whether the parameter's
 * flag is set in the bound value and remembers that value. ConvertBack toggles that flag in it, so
 * Convert must run first.
 */
using Obtato.VoucherViewer.UI.ViewModel;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obtato.VoucherViewer.UI.Converter
{
    public class IncompleteContentValueConverter : IValueConverter
    {
        private IncompleteContentType target;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var param = (IncompleteContentType)parameter;

            target = (IncompleteContentType)value;

            return (param & target) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            target ^= (IncompleteContentType)parameter;

            return target;
        }
    }
}
