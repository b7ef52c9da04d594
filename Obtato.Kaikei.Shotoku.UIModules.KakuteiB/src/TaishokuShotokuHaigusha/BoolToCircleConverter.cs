/*
 * Turns a bound value into a circle mark for display; converting back is not supported and throws.
 */
using System.Globalization;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.TaishokuShotokuHaigusha
{
    public class BoolToCircleConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true passes this check, so false, null or a non-bool value such as the
            // string "True" all show an empty string.
            if (true.Equals(value))
            {
                return "○";
            }
            return string.Empty;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
