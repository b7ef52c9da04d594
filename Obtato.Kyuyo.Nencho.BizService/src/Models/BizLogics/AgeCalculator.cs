/*
 * Computes a whole-number age as of a base date that defaults to January 1 of the year after
 * NenchoYear. Subclasses can override getBaseDate to move that date, and CalcAge keeps the same
 * arithmetic.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    using System;

    /// <summary>
    /// 主に年末調整に係る年齢計算に関するビジネスロジッククラスを提供します。
    /// </summary>
    public class AgeCalculator
    {
        /// <summary>
        /// 年末調整の対象年の取得および設定を行います。
        /// </summary>   
        public long NenchoYear { get; set; }

        /// <summary>
        /// 年齢の基準日を取得します。基本的には、年末調整の翌年の1月1日を戻しますが、
        /// 継承先で値を上書きすれば、戻す日付は任意に決定できます。
        /// </summary>
        /// <returns>年末調整の翌年の1月1日[ref]</returns>
        protected virtual DateTime getBaseDate()
        {
            // Adding one day to December 31 gives January 1 of the next year, e.g. NenchoYear 2023
            // yields 2024-01-01.
            return new DateTime((int)this.NenchoYear, 12, 31).AddDays(1);
        }

        /// <summary>
        /// 遡り計算で利用する
        /// </summary>
        /// <param name="birthday"></param>
        /// <returns></returns>
        public virtual int CalcAge(DateTime birthday)
        {
            var ageBaseDate = getBaseDate();
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(string.Empty, false);
            long baseDateLong = Convert.ToInt64(ageBaseDate.ToString("yyyyMMdd", culture));
            long birthDay = Convert.ToInt64(birthday.ToString("yyyyMMdd", culture));
            // Both dates become yyyyMMdd integers; the empty-name culture is the invariant one.
            // Integer division of the difference by 10000 counts completed years: 20240101 −
            // 20060101 = 180000 gives 18, and birthday 20060102 gives 179999 and so 17. A birthday
            // on or after the base date subtracts one more, so 20240101 gives −1.
            return (int)Math.Floor((double)((baseDateLong - birthDay) / 10000)) + (baseDateLong <= birthDay ? -1 : 0);
        }
    }
}
