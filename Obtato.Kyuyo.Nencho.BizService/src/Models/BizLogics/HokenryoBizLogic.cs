/*
 * Static decimal arithmetic for the insurance premium deductions. Each premium category passes its
 * total through a piecewise formula: the total as is up to a first bound, then half or a quarter
 * plus a fixed amount rounded up with Math.Ceiling, then a flat cap. The combining methods take
 * the larger of each scheme's result alone and their sum capped at 40000. The earthquake and
 * social insurance methods add up model entries chosen by their type field.
 */
using System;
using System.Linq;
using static Obtato.Kyuyo.DataContract.HokenryoKojoShinkokushoContainerData;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    public class HokenryoBizLogic
    {
        /// <summary>
        /// Sums the given amounts; an empty argument list gives 0.
        /// </summary>
        public static decimal 合計(params decimal[] 金額リスト)
        {
            return 金額リスト.Sum();
        }

        /// <summary>
        /// LINQ Min and Max throw InvalidOperationException on an empty array; every call in this
        /// class passes two or three values.
        /// </summary>
        public static decimal 最小値(params decimal[] 金額リスト)
        {
            return 金額リスト.Min();
        }

        public static decimal 最大値(params decimal[] 金額リスト)
        {
            return 金額リスト.Max();
        }

        /// <summary>
        /// H23以前位生命保険の計算
        /// </summary>
        public static decimal 一般の生命保険料の計算H23以前(decimal 一般の生命保険料の合計)
        {
            // The brackets are: as is up to 25000; half plus 12500 up to 50000; a quarter plus
            // 25000 up to 100000; 50000 above that. The pieces meet at each bound. For example,
            // 30001 gives ceil(15000.5 + 12500) = 27501, and 60000 gives 15000 + 25000 = 40000.
            if (一般の生命保険料の合計 <= 25000)
            {
                return 一般の生命保険料の合計;
            }
            else if (一般の生命保険料の合計 <= 50000)
            {
                return Math.Ceiling(一般の生命保険料の合計 / 2 + 12500);
            }
            else if (一般の生命保険料の合計 <= 100000)
            {
                return Math.Ceiling(一般の生命保険料の合計 / 4 + 25000);
            }
            else
            {
                return 50000;
            }
        }

        /// <summary>
        /// H24生命保険の計算
        /// </summary>
        public static decimal 一般の生命保険料の計算H24以降(decimal 一般の生命保険料の合計)
        {
            // Same shape with bounds 20000, 40000 and 80000 and a cap of 40000. For example, 25001
            // gives ceil(12500.5 + 10000) = 22501, and 50000 gives 12500 + 20000 = 32500.
            if (一般の生命保険料の合計 <= 20000)
            {
                return 一般の生命保険料の合計;
            }
            else if (一般の生命保険料の合計 <= 40000)
            {
                return Math.Ceiling(一般の生命保険料の合計 / 2 + 10000);
            }
            else if (一般の生命保険料の合計 <= 80000)
            {
                return Math.Ceiling(一般の生命保険料の合計 / 4 + 20000);
            }
            else
            {
                return 40000;
            }
        }

        /// <summary>
        /// Runs both scheme totals through their formulas, then returns the largest of the old
        /// result, the new result, and their sum capped at 40000.
        /// </summary>
        public static decimal 一般の生命保険料控除合計額の計算(decimal H23以前の保険料合計, decimal H24以降の保険料合計)
        {
            var 一般の生命保険料の計算H23以前_H23以前の保険料合計 = 一般の生命保険料の計算H23以前(H23以前の保険料合計);
            var 一般の生命保険料の計算H24以降_H24以降の保険料合計 = 一般の生命保険料の計算H24以降(H24以降の保険料合計);
            // Worked example: an old total of 30000 gives 27500 and a new total of 30000 gives
            // 25000. A = min(52500, 40000) = 40000, and the result is max(27500, 25000, 40000) =
            // 40000. An old total above 100000 gives 50000 on its own, which beats the capped sum.
            var A = 最小値(一般の生命保険料の計算H23以前_H23以前の保険料合計 + 一般の生命保険料の計算H24以降_H24以降の保険料合計, 40000);
            var 一般の生命保険料の合計の計算 = 最大値(一般の生命保険料の計算H23以前_H23以前の保険料合計, 一般の生命保険料の計算H24以降_H24以降の保険料合計, A);

            return 一般の生命保険料の合計の計算;
        }

        /// <summary>
        /// Returning the larger of the two means the old-scheme deduction alone is never pulled
        /// down by the 40000 cap on the combined amount.
        /// </summary>
        public static decimal 一般の生命保険料の控除額の計算(decimal 一般の生命保険料の旧区分の控除額, decimal 一般の生命保険料の新区分と旧区分の控除額の合計額)
        {
            var 控除額 = 最大値(一般の生命保険料の旧区分の控除額, 一般の生命保険料の新区分と旧区分の控除額の合計額);

            return 控除額;
        }

        /// <summary>
        /// Adds the new and old deductions and caps the sum at 40000; for example, 25000 + 20000
        /// gives 40000.
        /// </summary>
        public static decimal 一般の生命保険料の新区分と旧区分の控除額の合計額の計算(decimal 一般の生命保険料の新区分の控除額, decimal 一般の生命保険料の旧区分の控除額)
        {
            var 一般の生命保険料の新区分と旧区分の控除額の合計額 = 最小値(一般の生命保険料の新区分の控除額 + 一般の生命保険料の旧区分の控除額, 40000);

            return 一般の生命保険料の新区分と旧区分の控除額の合計額;
        }

        /// <summary>
        /// H23以前個人年金保険
        /// </summary>
        public static decimal 個人年金保険料の計算H23以前(decimal 個人年金保険料の合計)
        {
            // Uses the same brackets and 50000 cap as the old-scheme general life premium formula.
            if (個人年金保険料の合計 <= 25000)
            {
                return 個人年金保険料の合計;
            }
            else if (個人年金保険料の合計 <= 50000)
            {
                return Math.Ceiling(個人年金保険料の合計 / 2 + 12500);
            }
            else if (個人年金保険料の合計 <= 100000)
            {
                return Math.Ceiling(個人年金保険料の合計 / 4 + 25000);
            }
            else
            {
                return 50000;
            }
        }

        /// <summary>
        /// H24個人年金保険
        /// </summary>
        public static decimal 個人年金保険料の計算H24以降(decimal 個人年金保険料の合計)
        {
            // Uses the same brackets and 40000 cap as the new-scheme general life premium formula;
            // any total of 80001 or more gives 40000.
            if (個人年金保険料の合計 <= 20000)
            {
                return 個人年金保険料の合計;
            }
            else if (個人年金保険料の合計 <= 40000)
            {
                return Math.Ceiling(個人年金保険料の合計 / 2 + 10000);
            }
            else if (個人年金保険料の合計 <= 80000)
            {
                return Math.Ceiling(個人年金保険料の合計 / 4 + 20000);
            }
            else
            {
                return 40000;
            }
        }
        /// <summary>
        /// 個人年金保険料控除計
        /// </summary>
        public static decimal 個人年金保険料控除合計額の計算(decimal H23以前の保険料合計, decimal H24以降の保険料合計)
        {
            // A and B are the old and new results, and C is their sum capped at 40000. For
            // example, an old total of 120000 and a new total of 0 give A 50000, B 0, C 40000, so
            // the result is 50000.
            var A = 個人年金保険料の計算H23以前(H23以前の保険料合計);
            var B = 個人年金保険料の計算H24以降(H24以降の保険料合計);
            var C = 最小値(A + B, 40000);
            return 最大値(A, B, C);
        }

        /// <summary>
        /// Caps the combined new and old deduction at 40000.
        /// </summary>
        public static decimal 個人年金保険料の新区分と旧区分の控除額の合計額の計算(decimal 個人年金保険料の新区分の控除額, decimal 個人年金保険料の旧区分の控除額)
        {
            var 個人年金保険料の新区分と旧区分の控除額の合計額 = 最小値(個人年金保険料の新区分の控除額 + 個人年金保険料の旧区分の控除額, 40000);

            return 個人年金保険料の新区分と旧区分の控除額の合計額;
        }

        /// <summary>
        /// The larger of the old deduction and the capped combined amount, mirroring the general
        /// life premium rule.
        /// </summary>
        public static decimal 個人年金保険料の控除額の計算(decimal 個人年金保険料の旧区分の控除額, decimal 個人年金保険料の新区分と旧区分の控除額の合計額)
        {
            var 控除額 = 最大値(個人年金保険料の旧区分の控除額, 個人年金保険料の新区分と旧区分の控除額の合計額);

            return 控除額;
        }

        public static decimal 介護医療保険料の計算(decimal 介護医療保険料の合計)
        {
            // Has a single scheme, with the 20000, 40000 and 80000 brackets and a 40000 cap. For
            // example, 60000 gives 15000 + 20000 = 35000.
            if (介護医療保険料の合計 <= 20000)
            {
                return 介護医療保険料の合計;
            }
            else if (介護医療保険料の合計 <= 40000)
            {
                return Math.Ceiling(介護医療保険料の合計 / 2 + 10000);
            }
            else if (介護医療保険料の合計 <= 80000)
            {
                return Math.Ceiling(介護医療保険料の合計 / 4 + 20000);
            }
            else
            {
                return 40000;
            }

        }

        /// <summary>
        /// Caps the total of the three category deductions at 120000. For example, 50000 + 40000 +
        /// 40000 gives 120000.
        /// </summary>
        public static decimal 生命保険料控除の計算H24(decimal 一般の生命保険料, decimal 個人年金保険料, decimal 介護医療保険料)
        {
            return 最小値(一般の生命保険料 + 個人年金保険料 + 介護医療保険料, 120000);
        }

        public static decimal 地震保険料の金額の合計(
            params HokenryoKojoShinkokushoModel.地震保険料控除Model.地震保険料[] 地震保険料リスト)
        {
            decimal result = 0;

            foreach (var m in 地震保険料リスト)
            {
                // Only entries of type New are summed here; Old entries go to 旧長期損害保険料の金額の合計. With
                // no entries the result is 0.
                if (m.地震保険料_旧長期損害保険料の区分 == LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New)
                {
                    result += m.金額;
                }
            }

            return result;
        }

        public static decimal 旧長期損害保険料の金額の合計(
            params HokenryoKojoShinkokushoModel.地震保険料控除Model.地震保険料[] 地震保険料リスト)
        {
            decimal result = 0;

            foreach (var m in 地震保険料リスト)
            {
                // Only entries of type Old are summed, the counterpart of the New filter in
                // 地震保険料の金額の合計.
                if (m.地震保険料_旧長期損害保険料の区分 == LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old)
                {
                    result += m.金額;
                }
            }

            return result;
        }

        public static decimal 地震保険料の金額(decimal 地震保険料の金額の合計)
        {
            // The earthquake amount counts in full up to 50000.
            return Math.Min(地震保険料の金額の合計, 50000);
        }

        public static decimal 旧長期損害保険料の金額(decimal 旧長期損害保険料の金額の合計)
        {
            // The formula is: as is up to 10000; half plus 5000, rounded up, up to 20000; 15000
            // above that. For example, 15001 gives ceil(7500.5 + 5000) = 12501.
            if (旧長期損害保険料の金額の合計 <= 10000)
            {
                return 旧長期損害保険料の金額の合計;
            }
            else if (10000 < 旧長期損害保険料の金額の合計 && 旧長期損害保険料の金額の合計 <= 20000)
            {
                return Math.Ceiling(旧長期損害保険料の金額の合計 / 2 + 5000);
            }
            else
            {
                return 15000;
            }
        }

        public static decimal 地震保険料控除額の計算(decimal 地震保険料の金額, decimal 旧長期損害保険料の金額)
        {
            // Caps the earthquake and old long-term amounts together at 50000; for example, 45000
            // + 15000 gives 50000.
            return Math.Min(地震保険料の金額 + 旧長期損害保険料の金額, 50000);
        }

        public static decimal 社会保険料控除額の合計(
            params HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料[] 社会保険料控除額リスト)
        {
            decimal result = 0;

            foreach (var m in 社会保険料控除額リスト)
            {
                // Every entry is added whatever its 区分, unlike うち国民年金保険料等の合計.
                result += m.金額;
            }

            return result;
        }

        public static decimal うち国民年金保険料等の合計(
            params HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料[] 社会保険料控除額リスト)
        {
            decimal result = 0;

            foreach (var m in 社会保険料控除額リスト)
            {
                // Only entries whose 区分 is UcODRateApply are counted; an empty list gives 0.
                if (m.区分 == LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateApply)
                {
                    result += m.金額;
                }
            }

            return result;

        }
    }
}
