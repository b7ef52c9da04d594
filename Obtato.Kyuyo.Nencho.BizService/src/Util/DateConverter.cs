/*
 * Turns a numeric string into a date by counting days from 1871-01-01. A string that does not
 * parse as an integer gives DateTime.MinValue.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    public class DateConverter
    {
        private static readonly DateTime baseDate = new DateTime(1871, 1, 1);

        public static DateTime ConvertDate(string fromDate)
        {
            DateTime result = DateTime.MinValue;
            int value;

            if (int.TryParse(fromDate, out value))
            {
                result = GetDate(value);
            }

            return result;
        }

        static private DateTime GetDate(int Date)
        {
            // Only the low 16 bits are kept and the top bit is forced on, so the day offset is
            // always between 32768 and 65535. For example, "0" becomes 32768 and "-1" becomes
            // 65535.
            Date &= 0xffff;
            Date |= 0x8000;     // 常に19XX〜20XXとなる。

            DateTime d = new DateTime();

            d = baseDate;
            d = d.AddDays(Date);

            return d;
        }
    }
}
