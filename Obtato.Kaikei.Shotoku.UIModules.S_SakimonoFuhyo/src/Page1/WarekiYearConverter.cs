/*
 * WPF value converter for one-way bindings: a boxed decimal year is truncated to an int and passed
 * to DateUtility.SeirekiNendoToNenbun, a null stays null, and converting back is not supported.
 */
using System;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Utilities;
using System.Windows.Markup;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    /// <summary>
    /// The attribute is metadata for tools and is not checked by WPF at run time.
    /// </summary>
    [ValueConversion(typeof(decimal?), typeof(decimal?))]
    public class WarekiYearConverter : IValueConverter
    {
        /// <summary>
        /// 和暦に変換する
        /// </summary>
        /// <param name="value">Convert元の値</param>
        /// <param name="targetType">ConvertBack先の型</param>
        /// <param name="parameter">ConvertBack先の部分型</param>
        /// <param name="culture">ConvertBack先のCulture</param>
        /// <returns>Convert元の値</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                // A null source, such as an unset decimal?, gives a null target instead of an
                // exception.
                return null;
            }

            // value must be a boxed decimal, or the cast throws; decimal.ToInt32 drops the
            // fraction, so 2023.9 becomes 2023, and throws OverflowException outside the Int32
            // range.
            return DateUtility.SeirekiNendoToNenbun(decimal.ToInt32((decimal)value));
        }

        /// <summary>
        /// Dummy
        /// </summary>
        /// <param name="value">Convert元の値</param>
        /// <param name="targetType">ConvertBack先の型</param>
        /// <param name="parameter">ConvertBack先の部分型</param>
        /// <param name="culture">ConvertBack先のCulture</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any binding that writes back to its source gets this NotSupportedException.
            throw new NotSupportedException();
        }

    }
}
