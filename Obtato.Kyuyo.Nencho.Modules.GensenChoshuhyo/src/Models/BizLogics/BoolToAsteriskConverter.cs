using System;

using System.Windows.Data;
using System.Windows.Controls;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics
{
    /// <summary>
    /// bool→asterisk変換
    /// </summary>
    public class BoolToAsteriskConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType
            , object parameter, CultureInfo culture)
        {
            // Throws if value is not a bool or null; false and null show as an empty string and
            // true as "*".
            if ((bool?)value != true)
            {
                return "";
            }
            return "*";
        }

        public object ConvertBack(object value, Type targetType
            , object parameter, CultureInfo culture)
        {
            // Only exactly "*" gives true; an empty string, other text or null all give false.
            return (string)value == "*" ? true : false;
        }

        #endregion
    }
}
