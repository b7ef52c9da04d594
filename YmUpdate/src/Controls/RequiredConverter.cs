/*
 * Two binding converters turn a module's required state into the label 必須 or an empty string, one
 * from a bool and one from a DownloadFlag. Each converts back by comparing with that exact label.
 */
using System;
using System.Windows.Data;
using Obtato.IxroTo.BizLogic.OnlineUpdate;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// bool → 必須
    /// </summary>
    [ValueConversion(typeof(bool), typeof(string))]
    public class RequiredConverter : IValueConverter
    {
        /// <summary>
        /// bool → 必須
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not a bool, null included, counts as not required.
            if (value is bool && (bool)value)
                return "必須";

            return string.Empty;
        }

        /// <summary>
        /// bool ← 必須
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only the exact string 必須 gives true; an empty string, any other text or a non-string
            // gives false.
            return value is string && ((string)value == "必須");
        }
        
    }
    
    /// <summary>
    /// DownloadFlag → 必須
    /// </summary>
    [ValueConversion(typeof(DownloadFlag), typeof(string))]
    public class DownloadFlagRequiredConverter : IValueConverter
    {
        /// <summary>
        /// DownloadFlag → 必須
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Every DownloadFlag value except Optional shows as required.
            if (value is DownloadFlag && (DownloadFlag)value != DownloadFlag.Optional)
                return "必須";

            // A value that is not a DownloadFlag, null included, gives an empty label.
            return string.Empty;
        }

        /// <summary>
        /// DownloadFlag ← 必須
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any flag other than Optional is shown as 必須 but comes back as Required, so a round
            // trip turns every such flag into Required.
            return value is string && ((string)value == "必須") ?
                DownloadFlag.Required :
                DownloadFlag.Optional;
        }
    }
}
