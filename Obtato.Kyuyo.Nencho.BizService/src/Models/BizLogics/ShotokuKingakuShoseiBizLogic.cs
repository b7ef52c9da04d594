/*
 * Computes the 所得金額調整控除 amount from an income amount, clamped to 0–150,000.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    public static class ShotokuKingakuShoseiBizLogic
    {
        //基配所_所控：所得金額調整控除額を計算する
        public static decimal Calcurate所得金額調整控除額(decimal amount)
        {
            // Income is capped at 10,000,000, reduced by 8,500,000, multiplied by 0.1 and rounded
            // up. For example, 9,200,000 gives 70,000 and 8,000,000 gives -50,000, which becomes
            // 0.
            decimal temp所得金額調整控除額 = Math.Ceiling(((amount > 10000000 ? 10000000 : amount) - 8500000) * (decimal)0.1);

            if (temp所得金額調整控除額 > 150000)
            {
                temp所得金額調整控除額 = 150000;
            }
            else if (temp所得金額調整控除額 < 0)
            {
                temp所得金額調整控除額 = 0;
            }
            return temp所得金額調整控除額;
        }
    }



}
