/*
 * An AgeCalculator variant for residence tax whose only change is the age reference date, which is
 * set relative to NenchoYear.
 */
using System;


using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    public class ResidenceTaxAgeCalculator : AgeCalculator
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResidenceTaxAgeCalculator() : base()
        {
        }

        /// <summary>
        /// 年齢基準日を年調年の翌年１月１日の翌日に設定する
        /// </summary>
        /// <returns></returns>
        protected override DateTime getBaseDate()
        {
            DateTime retDate = new DateTime((int)NenchoYear, 1, 1);
            retDate = retDate.AddYears(1);
            // Year N therefore gives 2 January of year N+1.
            retDate = retDate.AddDays(1);
            return retDate;
        }
    }
}
