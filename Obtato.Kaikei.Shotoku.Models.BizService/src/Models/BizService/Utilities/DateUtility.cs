using System;
using System.Globalization;

namespace Obtato.Kaikei.Shotoku.Utilities
{
    /// <summary>
    /// 日付の変換
    /// </summary>
    public static class DateUtility
    {
        /// <summary>
        /// 年分: the Japanese-era year of the given date (for example 5 for 2023), blank for no date.
        /// </summary>
        public static decimal? DateToNenbun(DateTime? date)
        {
            if (date == null)
            {
                return null;
            }
            return new JapaneseCalendar().GetYear(date.Value);
        }

        /// <summary>
        /// 西暦年度: the western-calendar year of the given date (for example 2023), blank for no date.
        /// </summary>
        public static decimal? DateToSeirekiNendo(DateTime? date)
        {
            if (date == null)
            {
                return null;
            }
            return date.Value.Year;
        }

        /// <summary>
        /// 年分: the Japanese-era year of the given western-calendar year (for example 5 for 2023),
        /// counted at the year's end.
        /// </summary>
        public static decimal? SeirekiNendoToNenbun(this int nendo)
        {
            return DateToNenbun(new DateTime(nendo, 12, 31));
        }
    }
}
