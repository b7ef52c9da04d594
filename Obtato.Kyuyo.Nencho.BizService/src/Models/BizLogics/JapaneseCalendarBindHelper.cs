/*
 * Wraps one target date and formats it under the Japanese imperial calendar. Initialize binds a
 * JapaneseCalendar to a ja-JP culture, and every era test, era year and formatted string reads
 * from that pair. Month and day are taken straight from the Gregorian date, because they match in
 * both calendars.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    using System;
    using System.Globalization;

    /// <summary>
    /// 和暦を取り扱う際に利用するヘルパークラス
    /// </summary>
    public class JapaneseCalendarBindHelper
    {
        protected JapaneseCalendar japaneseCalendar;
        /// <summary>
        /// The culture uses the Japanese calendar, so format codes g and y produce the era and the
        /// era year.
        /// </summary>
        protected CultureInfo culture;

        public DateTime TargetDate { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JapaneseCalendarBindHelper()
        {
            // With no argument the target is the current local time.
            Initialize(DateTime.Now);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JapaneseCalendarBindHelper(DateTime targetDate)
        {
            Initialize(targetDate);
        }

        //オーバーロード避け
        protected void Initialize(DateTime targetDate)
        {
            this.TargetDate = targetDate;
            japaneseCalendar = new JapaneseCalendar();
            // useUserOverride false keeps the machine's regional settings from changing the
            // formats.
            culture = new CultureInfo("ja-JP", false);
            culture.DateTimeFormat.Calendar = this.japaneseCalendar;
        }

        /// <summary>
        /// 明治の期間判定
        /// </summary>
        /// <remarks>
        /// 西暦 1868 - 1911 年
        /// </remarks>
        public virtual bool 明治
        {
            // JapaneseCalendar numbers eras from 1 for Meiji to 5 for Reiwa. Dates before its
            // earliest supported date make GetEra throw ArgumentOutOfRangeException.
            get { return japaneseCalendar.GetEra(this.TargetDate) == 1; }
        }

        /// <summary>
        /// 大正の期間判定
        /// </summary>
        /// <remarks>
        /// 西暦 1912 - 1925 年
        /// </remarks>
        public virtual bool 大正
        {
            get { return japaneseCalendar.GetEra(this.TargetDate) == 2; }
        }

        /// <summary>
        /// 昭和の期間判定
        /// </summary>
        /// <remarks>
        /// 西暦 1926 - 1988 年
        /// </remarks>
        public virtual bool 昭和
        {
            get { return japaneseCalendar.GetEra(this.TargetDate) == 3; }
        }

        /// <summary>
        /// 平成の期間判定
        /// </summary>
        /// <remarks>
        /// 西暦 1989 - 2018 年
        /// </remarks>
        public virtual bool 平成
        {
            get { return japaneseCalendar.GetEra(this.TargetDate) == 4; }
        }

        /// <summary>
        /// 令和の期間判定
        /// </summary>
        /// <remarks>
        /// 令和の元年は2019年5月1日から始まります。
        /// </remarks>
        public virtual bool 令和
        {
            get { return japaneseCalendar.GetEra(this.TargetDate) == 5; }
        }

        /// <summary>
        /// 年
        /// </summary>
        public virtual int 年
        {
            // This is the year within the current era, e.g. 2019-05-01 is year 1 of Reiwa.
            get { return japaneseCalendar.GetYear(this.TargetDate); }
        }

        /// <summary>
        /// 月
        /// </summary>
        public virtual int 月
        {
            get { return this.TargetDate.Month; }
        }

        /// <summary>
        /// 対象日
        /// </summary>
        public virtual int 日
        {
            get { return this.TargetDate.Day; }
        }

        /// <summary>
        /// 現在の年号を取得する」
        /// </summary>
        public virtual string Get年号()
        {
            return Get和暦FullString("gg");
        }

        /// <summary>
        /// 現在の年号のアルファベット(M,T,S,H,R)を取得する」
        /// </summary>
        public virtual string Get年号Alphabet()
        {
            DateTimeFormatInfo info = null;
            info = this.culture.DateTimeFormat;
            info.Calendar = this.japaneseCalendar;

            int era = info.Calendar.GetEra(this.TargetDate);
            // Tries each capital letter as an era abbreviation and returns the first one that maps
            // to the target's era, such as R for Reiwa. No match gives an empty string.
            for (Char alphabet = 'A'; alphabet <= 'Z'; alphabet++)
            {
                if (info.GetEra(alphabet.ToString()) == era)
                {
                    return alphabet.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 現在の年号のアルファベット(M,T,S,H,R)に"."をつけて取得する」
        /// </summary>
        public virtual string Get年号Alphabetドット付き()
        {
            string strAlpha = Get年号Alphabet();
            // An empty result stays empty, so no lone dot is produced.
            if (strAlpha.Length != 0)
            {
                return strAlpha + ".";
            }
            return "";
        }

        /// <summary>
        /// 和暦を初期フォーマットで取得する。
        /// </summary>
        public virtual string Get和暦FullString()
        {
            return Get和暦FullString("gy年MM月dd日");
        }

        /// <summary>
        /// 和暦を「S.04/08/01」で出力する。
        /// </summary>
        public virtual string Get和暦_ALPHA_DOT_SLASH()
        {
            // The era letter and dot are prefixed to the two-digit era year, month and day, e.g.
            // S.04/08/01.
            return Get年号Alphabetドット付き() + Get和暦FullString("yy/MM/dd");
        }

        /// <summary>
        /// フォーマット形式を引数で指定して、和暦を取得する
        /// </summary>
        /// <param name="formatStr"></param>
        public virtual string Get和暦FullString(string formatStr)
        {
            // Every string form above is produced here through the Japanese-calendar culture.
            return this.TargetDate.ToString(formatStr, culture);
        }
    }
}
