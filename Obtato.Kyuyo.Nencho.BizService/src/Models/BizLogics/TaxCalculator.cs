/*
 * Static year-end tax arithmetic over NenchoSummaryData and PaymentSummaryData, called by
 * NenchoMeisaiIchiranBizLogic. 差引年税額の計算 feeds 確定年税額の計算, and 差引過不足税額の計算 compares that result with
 * the withheld total from 源泉徴収税額の計算.
 */
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 年末調整計算メソッドを提供する。
    /// </summary>
    public class TaxCalculator
    {
        /// <summary>
        /// 徴収税額（暫定　本来は差引年税額から寡婦控除見なし適用額を引いた金額を使用）
        /// </summary>
        /// <param name="paymentData"></param>
        /// <returns></returns>
        public static decimal 源泉徴収税額の計算(PaymentSummaryData paymentData)
        {
            // Adds the withholding from salary, bonus and the previous job; 徴収税額の計算 returns this
            // same total.
            return paymentData.Salary.源泉徴収額合計 + paymentData.Bonus.源泉徴収額合計 + paymentData.PreviousJob.IncomeTax;
        }

        /// <summary>
        /// 源泉徴収税額（暫定　本来は年税額-住宅借入金控除-見なし額-前職控除の額を使用する）
        /// </summary>
        /// <param name="paymentData"></param>
        /// <returns></returns>
        public static decimal 徴収税額の計算(PaymentSummaryData paymentData)
        {
            return 源泉徴収税額の計算(paymentData);
        }

        /// <summary>
        /// 差引過不足税額の計算
        /// </summary>
        /// <param name="nenchoData"></param>
        /// <param name="paymentData"></param>
        /// <returns></returns>
        public static decimal 差引過不足税額の計算(NenchoSummaryData nenchoData, PaymentSummaryData paymentData)
        {
            // Positive when the final tax exceeds the withholding and negative otherwise; e.g.
            // 100,000 due against 120,000 withheld gives -20,000.
            return 確定年税額の計算(nenchoData) - 源泉徴収税額の計算(paymentData);
        }

        /// <summary>
        /// 差引年税額の計算
        /// </summary>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal 差引年税額の計算(NenchoSummaryData nenchoSummaryData)
        {
            decimal result = nenchoSummaryData.年税額;
            // The housing loan credit is subtracted only when at least one application is
            // recorded. A result below 0 is raised to 0, so 年税額 30,000 with a 50,000 credit gives
            // 0.
            if (nenchoSummaryData.住宅借入金等特別控除適用数 >= 1)
            {
                result -= nenchoSummaryData.住宅借入金等特別控除額_合計;
            }

            if (result < 0)
            {
                return 0;
            }

            return result;
        }

        /// <summary>
        /// （５）源泉徴収されるべき税額（１０円単位計算）
        /// </summary>
        /// <param name="nenchoData"></param>
        /// <returns></returns>
        public static decimal 確定年税額の計算(NenchoSummaryData nenchoData)
        {
            // 復興特別所得税1.021 機能要件[48]「9.確定年税額」
            decimal result = CommonBizLogic.DecimalIntegerTruncation((差引年税額の計算(nenchoData) * (decimal)1.021), 2);

            // Example: 123,456 times 1.021 is 126,048.576 before truncation. Because 差引年税額 is
            // floored at 0, the product is never negative, and a zero result also returns 0.
            if (result > 0)
            {
                return result;
            }

            return 0;
        }
    }
}
