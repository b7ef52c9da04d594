/*
 * Sums taxable payments and withheld tax over a list of employees. For tax, each employee counts
 * either the confirmed annual tax, when judged eligible for year-end adjustment, or the
 * withholding tax from payment data. Three protected virtual hooks let subclasses replace that
 * check and both calculations.
 */
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models
{
    public class HouteiChoshoGokeihyoCalculator
    {
        public decimal Calc課税支給額合計(List<EmployeeModel> empList)
        {
            decimal result = 0;
            foreach (var emp in empList)
            {
                // Each employee adds four amounts: salary and bonus taxable totals, the in-kind
                // taxable total and the previous-job payment total; an empty list returns 0.
                result += emp.PaymentSummaryData.Salary.課税支給額合計
                        + emp.PaymentSummaryData.Bonus.課税支給額合計
                        + emp.PaymentSummaryData.現物課税支給額合計
                        + emp.PaymentSummaryData.PreviousJob.TotalPaymentAmount;
            }

            return result;
        }

        public decimal Calc源泉徴収税額(List<EmployeeModel> empList)
        {
            decimal result = 0;

            foreach (var emp in empList)
            {
                // Exactly one of the two tax amounts is added per employee, so no employee is
                // counted twice.
                if (Is年調対象(emp))
                {
                    result += 確定年税額の計算(emp);
                }
                else
                {
                    result += 源泉徴収税額の計算(emp);
                }
            }

            return result;
        }

        /// <summary>
        /// 年調対象者か否か
        /// </summary>
        protected virtual bool Is年調対象(EmployeeModel emp)
        {
            return EmployeeBizLogic.Is年調対象(emp);
        }

        protected virtual decimal 確定年税額の計算(EmployeeModel emp)
        {
            return TaxCalculator.確定年税額の計算(emp.NenchoSummaryData);
        }

        protected virtual decimal 源泉徴収税額の計算(EmployeeModel emp)
        {
            return TaxCalculator.源泉徴収税額の計算(emp.PaymentSummaryData);
        }
    }
}
