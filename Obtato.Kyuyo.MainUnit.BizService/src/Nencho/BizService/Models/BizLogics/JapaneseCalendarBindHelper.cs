/*
 * Shows the date held in TargetDate in the Japanese era calendar for binding. A ja-JP culture
 * whose calendar is swapped for JapaneseCalendar makes the era checks, the era year and the
 * formatted strings follow era rules instead of Gregorian ones. Every getter reads TargetDate each
 * time it is called, so setting the property after construction changes all later results.
 */
using System;
using System.Globalization;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 元号表示ツール
    /// </summary>
    public class JapaneseCalendarBindHelper
    {
        #region 【プロパティ】対象日付

        /// <summary>
        /// 対象日付
        /// </summary>
        public DateTime TargetDate { get; set; }

        #endregion 【プロパティ】対象日付

        /// <summary>
        /// The era checks, the era year and the letter lookup all use this instance, and the
        /// culture's format info points to this same object.
        /// </summary>
        protected JapaneseCalendar japaneseCalendar;
        protected CultureInfo culture;

        #region 【実装】コンストラクタ

        public JapaneseCalendarBindHelper()
        {
            Initialize(DateTime.Now);
        }

        public JapaneseCalendarBindHelper(DateTime targetDate)
        {
            Initialize(targetDate);
        }

        #endregion 【実装】コンストラクタ

        #region 【実装】初期化

        protected void Initialize(DateTime targetDate)
        {
            TargetDate = targetDate;
            japaneseCalendar = new JapaneseCalendar();
            // Passing false for useUserOverride keeps the user's regional settings out of the
            // formatting.
            culture = new CultureInfo("ja-JP", false);
            // Without this, ToString with culture would print Gregorian years.
            culture.DateTimeFormat.Calendar = japaneseCalendar;
        }

        #endregion 【実装】初期化

        #region 【実装】年号関連

        /// <summary>
        /// 明治
        /// </summary>
        public virtual bool 明治
        {
            get
            {
                // GetEra numbers eras from 1 upward. A date before the calendar's supported range
                // throws instead of returning false.
                return (japaneseCalendar.GetEra(TargetDate) == 1);
            }
        }

        /// <summary>
        /// 大正
        /// </summary>
        public virtual bool 大正
        {
            get
            {
                return (japaneseCalendar.GetEra(TargetDate) == 2);
            }
        }

        /// <summary>
        /// 昭和
        /// </summary>
        public virtual bool 昭和
        {
            get
            {
                return (japaneseCalendar.GetEra(TargetDate) == 3);
            }
        }

        /// <summary>
        /// 平成
        /// </summary>
        public virtual bool 平成
        {
            get
            {
                return (japaneseCalendar.GetEra(TargetDate) == 4);
            }
        }

        /// <summary>
        /// 令和
        /// </summary>
        public virtual bool 令和
        {
            get
            {
                return (japaneseCalendar.GetEra(TargetDate) == 5);
            }
        }

        /// <summary>
        /// 年
        /// </summary>
        public virtual int 年
        {
            get
            {
                // Gives the year within the era, so 2020-05-01 gives 2.
                return japaneseCalendar.GetYear(TargetDate);
            }
        }

        /// <summary>
        /// 月
        /// </summary>
        public virtual int 月
        {
            get
            {
                // Month and day are the same in both calendars, so they come straight from the
                // DateTime.
                return TargetDate.Month;
            }
        }

        /// <summary>
        /// 日
        /// </summary>
        public virtual int 日
        {
            get
            {
                return TargetDate.Day;
            }
        }

        #endregion 【実装】年号関連

        #region 【実装】出力関連

        public virtual string Get年号()
        {
            return Get和暦FullString("gg");
        }

        public virtual string Get年号Alphabet()
        {
            DateTimeFormatInfo dateTimeFormat = null;
            dateTimeFormat = culture.DateTimeFormat;
            dateTimeFormat.Calendar = japaneseCalendar;
            // Tries the letters A to Z in order and returns the first one whose era abbreviation
            // maps to this era number. If no letter matches, the result is an empty string.
            int nEra = dateTimeFormat.Calendar.GetEra(TargetDate);
            for (char c = 'A'; c <= 'Z'; c++)
            {
                if (dateTimeFormat.GetEra(c.ToString()) == nEra)
                {
                    return c.ToString();
                }
            }
            return "";
        }

        public virtual string Get年号Alphabetドット付き()
        {
            var alphabet = Get年号Alphabet();
            // When there is no letter, the result is an empty string, not a lone dot.
            if (alphabet.Length > 0)
            {
                return alphabet + ".";
            }
            return "";
        }

        public virtual string Get和暦FullString()
        {
            return Get和暦FullString("gy年MM月dd日");
        }

        public virtual string Get和暦_ALPHA_DOT_SLASH()
        {
            // Joins the letter and dot with the two-digit era year, month and day, so 2020-05-01
            // gives its era letter, a dot and "02/05/01".
            return Get年号Alphabetドット付き() + Get和暦FullString("yy/MM/dd");
        }

        public virtual string Get和暦FullString(string formatStr)
        {
            // Format characters such as g and y give era values because culture uses the Japanese
            // calendar.
            return TargetDate.ToString(formatStr, culture);
        }

        #endregion 【実装】出力関連
    }
}
