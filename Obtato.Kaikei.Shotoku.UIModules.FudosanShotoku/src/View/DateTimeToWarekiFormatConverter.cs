/*
 * Formats a DateTime as a Japanese-era date: the era name and era year, then 年, then the
 * zero-padded month and day. Null or non-DateTime values give an empty string, and ConvertBack
 * returns null.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View
{
    /// <summary>
    /// DateTime型を和暦(月日含む)変換するコンバータ
    /// </summary>
    public class DateTimeToWarekiFormatConverter : IValueConverter
    {
        JapaneseCalendar japaneseCalendar = new JapaneseCalendar();
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) {
                return string.Empty;
            }

            if (!(value is DateTime)) {
                return string.Empty;
            }

            var target = (DateTime?)value;
            // A ja-JP culture with JapaneseCalendar makes "gg" yield the era name and "yy" the
            // year within that era, whatever culture argument is passed in.
            var culInfo = CultureInfo.CreateSpecificCulture("ja-JP");
            culInfo.DateTimeFormat.Calendar = new JapaneseCalendar();

            return string.Format("{0}年{1}", target.Value.ToString("ggyy", culInfo), target.Value.ToString("MM月dd日", culInfo));
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
            
        }
    }
}
