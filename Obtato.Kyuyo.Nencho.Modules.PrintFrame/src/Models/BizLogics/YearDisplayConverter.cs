/*
 * Builds a date string from an era letter with a dot, then a two-digit-padded year, month and day
 * separated by slashes.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.BizLogics
{
    public class YearDisplayConverter
    {
        public static string Convert(DateTime dateTime)
        {
            StringBuilder result = new StringBuilder();
            var jbind = new JapaneseCalendarBindHelper(dateTime);
            // Flags are tested in this order and the first true one picks the prefix; if none is
            // true, no prefix is added.
            if (jbind.明治)
            {
                result.Append("M.");
            }
            else if (jbind.大正)
            {
                result.Append("T.");
            }
            else if (jbind.昭和)
            {
                result.Append("S.");
            }
            else if (jbind.平成)
            {
                result.Append("H.");
            }

            // The "00" format pads without truncating, so month 3 becomes "03" but a year of 123
            // stays "123".
            result.Append(jbind.年.ToString("00") + "/"
                + dateTime.Month.ToString("00") + "/"
                + dateTime.Day.ToString("00"));
            return result.ToString();
        }
    }
}
