/*
 * Exposes one date as Japanese-era parts for binding: a flag for each era, the year within that
 * era, and the month and day. Every getter reads TargetDate when it is called, so assigning
 * TargetDate after construction changes all the values. Both constructors go through Initialize so
 * that the calendar exists.
 */
using System;
using System.Globalization;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    /// <summary>
    /// 日付 -> 和暦年月日 変換
    /// </summary>
    public class JapaneseCalendarBindHelper
    {
        #region インスタンス変数
        /// <summary>
        /// 和暦処理
        /// </summary>
        protected JapaneseCalendar japaneseCalendar;
        #endregion

        #region プロパティ
        /// <summary>
        /// 判定対象日付
        /// </summary>
        public DateTime TargetDate
        {
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 本日を基準
        /// </summary>
        public JapaneseCalendarBindHelper()
        {
            // Uses the local current date and time; no getter uses the time part.
            this.Initialize(DateTime.Now);
        }
        /// <summary>
        /// 任意の日付を基準
        /// </summary>
        public JapaneseCalendarBindHelper(DateTime targetDate)
        {
            this.Initialize(targetDate);
        }
        /// <summary>
        /// 初期化処理
        /// </summary>
        protected void Initialize(DateTime targetDate)
        {
            this.TargetDate = targetDate;
            // Every era and year getter goes through this field.
            this.japaneseCalendar = new JapaneseCalendar();
        }
        #endregion

        #region 入力バインド
        #region 和暦年
        /// <summary>
        /// 明治
        /// </summary>
        public virtual bool 明治
        {
            get
            {
                // One flag for each era; a date before 明治 makes GetEra throw
                // ArgumentOutOfRangeException.
                return (this.japaneseCalendar.GetEra(this.TargetDate) == 1);
            }
        }
        /// <summary>
        /// 大正
        /// </summary>
        public virtual bool 大正
        {
            get
            {
                return (this.japaneseCalendar.GetEra(this.TargetDate) == 2);
            }
        }
        /// <summary>
        /// 昭和
        /// </summary>
        public virtual bool 昭和
        {
            get
            {
                return (this.japaneseCalendar.GetEra(this.TargetDate) == 3);
            }
        }
        /// <summary>
        /// 平成
        /// </summary>
        public virtual bool 平成
        {
            get
            {
                return (this.japaneseCalendar.GetEra(this.TargetDate) == 4);
            }
        }
        /// <summary>
        /// 令和
        /// </summary>
        public virtual bool 令和
        {
            get
            {
                // Era 5 is the fifth era the calendar reports, so 2019-05-01 is 令和 and 2019-04-30
                // is 平成.
                return (this.japaneseCalendar.GetEra(this.TargetDate) == 5);
            }
        }
        #endregion

        #region 年
        /// <summary>
        /// 年
        /// </summary>
        public virtual int 年
        {
            get
            {
                // Gives the year within the era, not the Gregorian year: 2019-05-01 gives 1 and
                // 2019-04-30 gives 31. Like GetEra, it throws for dates the calendar does not
                // cover.
                return this.japaneseCalendar.GetYear(this.TargetDate);
            }
        }
        #endregion

        #region 月
        /// <summary>
        /// 月
        /// </summary>
        public virtual int 月
        {
            get
            {
                // The Japanese calendar uses the same month and day as the Gregorian one, so these
                // come straight from TargetDate with no era lookup and do not throw.
                return this.TargetDate.Month;
            }
        }
        #endregion

        #region 日
        /// <summary>
        /// 日
        /// </summary>
        public virtual int 日
        {
            get
            {
                // Day of month, from 1 to 31.
                return this.TargetDate.Day;
            }
        }
        #endregion
        #endregion
    }
}
