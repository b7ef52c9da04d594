/*
 * Binding converter that shows a decimal as a whole number with group separators; null stays null.
 */
using System;
using System.Windows.Data;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    public class DecimalToStringConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if ( ( ( decimal? )value ).HasValue == false ) return null;

            decimal decimalValue = ( decimal )value;
            // N0 drops the fraction by rounding and uses the current thread's culture, not the
            // culture argument; 1234567.6 shows as 1,234,568 under an English culture.
            return decimalValue.ToString( "N0" );
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            return "";
        }

        #endregion
    }
}
