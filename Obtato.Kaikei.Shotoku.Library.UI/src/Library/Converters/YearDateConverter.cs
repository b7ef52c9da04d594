/*
 * Converter that builds a DateTime from an integer year offset and a month/day parameter. The
 * value is parsed as an int, 2018 is added to form the year, and the text "year/parameter" is
 * parsed under the ja-JP culture with a Gregorian calendar. A null or non-integer value gives
 * null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Obtato.Kaikei.Shotoku.Library.Converters
{
    /// <summary>
    /// 西暦年度値変換
    /// </summary>
    /// <remarks>値に2018を加えた数値を西暦年として用いる</remarks>
    [ValueConversion(typeof(int), typeof(DateTime), ParameterType = typeof(string))]
    public class YearDateConverter : IValueConverter
    {
        /// <summary>
        /// 値変換 int型の年に2018を加えた西暦年とparameterの月日からDateTimeへ
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int Month = 0;
            if (value != null && int.TryParse(value.ToString(), out Month))
            {
                CultureInfo cultureJp = CultureInfo.CreateSpecificCulture("ja-JP");
                // Setting GregorianCalendar makes the year part of the text be read as a Western
                // year.
                cultureJp.DateTimeFormat.Calendar = new GregorianCalendar();
                // Month actually holds the year from here on; for example, value 3 becomes 2021,
                // which is then joined to the parameter with "/".
                Month = Month + 2018;
                // Text that DateTime.Parse cannot read, such as from a malformed parameter, throws
                // FormatException instead of yielding null.
                return DateTime.Parse(Month.ToString() + "/" + (parameter != null ? parameter.ToString() : null), cultureJp);
            }
            return null;
        }


        /// <summary>
        /// 値変換(未実装）
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
