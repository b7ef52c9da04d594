/*
 * Turns a DateTime into three two-digit strings for year, month and day read from
 * JapaneseCalendarBindHelper, or leaves all three empty when CommonBizLogic.IsNullDate reports the
 * date as null.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    public class DateTimeJapaneseStringDoubleDigit
    {
        public DateTimeJapaneseStringDoubleDigit()
        {
            Year = string.Empty;
            Month = string.Empty;
            Day = string.Empty;
        }

        public string Year { get; private set; }

        public string Month { get; private set; }

        public string Day { get; private set; }

        /// <summary>
        /// DateTimeから和暦2桁の年月日オブジェクトを生成する
        /// </summary>
        /// <param name="dateTime">DateTimeオブジェクト</param>
        /// <returns>和暦の年月日オブジェクト</returns>
        public static DateTimeJapaneseStringDoubleDigit GetDateTimeJapaneseStringDoubleDigit(DateTime dateTime)
        {
            DateTimeJapaneseStringDoubleDigit doubleDigitString = new DateTimeJapaneseStringDoubleDigit();
            if (CommonBizLogic.IsNullDate(dateTime))
            {
                return doubleDigitString;
            }
            var japaneseCalendarBindHelper = new JapaneseCalendarBindHelper(dateTime);

            // The "{0:00}" format pads to at least two digits, so 年 5, 月 4, 日 1 give "05", "04",
            // "01"; a three-digit value keeps all three digits.
            doubleDigitString.Year = string.Format("{0:00}", japaneseCalendarBindHelper.年);
            doubleDigitString.Month = string.Format("{0:00}", japaneseCalendarBindHelper.月);
            doubleDigitString.Day = string.Format("{0:00}", japaneseCalendarBindHelper.日);

            return doubleDigitString;
        }
    }
}
