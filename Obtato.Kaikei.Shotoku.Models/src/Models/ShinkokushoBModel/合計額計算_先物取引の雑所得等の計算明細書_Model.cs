/*
 * Computes the derived rows of the futures-transaction income statement in place, for three
 * columns and for both the 本書き and 外書き arrays. For each column it totals revenue, subtotals the
 * other expenses, totals the expenses and then takes income as revenue minus expenses. After that,
 * every row gets its 本書き合計 and 外書き合計 summed across its columns. The 所得区分 chooses the inputs: 雑所得用
 * uses 譲渡による収入金額 and counts 項目2に係る取得費 as an expense, while any other category uses
 * 差金等決済に係る利益又は損失の額 and leaves that cost out. The steps depend on one another in order: the expense
 * subtotal feeds the expense total, both totals feed income, and the row sums come last.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 合計額計算 （先物取引の雑所得等の計算明細書）の処理です。
    /// </summary>
    public class 合計額計算_先物取引の雑所得等の計算明細書_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計します。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // The data is cast to 申告書B and read through its V100 statement, and kessanData is not
            // used.
            return 集計(((申告書B)data).AsV100().SakimonoMeisai);
        }

        /// <summary>
        /// 集計します。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SumupResult 集計(申告書BSakimonoMeisai data)
        {
            // 総収入金額
            if (data.所得区分 == 先物取引計算明細書所得区分.雑所得用)
            {
                // Every loop here assumes each 本書き and 外書き array has at least three elements.
                for (int i = 0; i < 3; i++)
                {
                    data.総収入金額_計.本書き[i] =
                        DecimalExtensions.SumOrNull(data.譲渡による収入金額.本書き[i], data.その他の収入.本書き[i]);
                    data.総収入金額_計.外書き[i] =
                        DecimalExtensions.SumOrNull(data.譲渡による収入金額.外書き[i], data.その他の収入.外書き[i]);
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    data.総収入金額_計.本書き[i] =
                        DecimalExtensions.SumOrNull(data.差金等決済に係る利益又は損失の額.本書き[i], data.その他の収入.本書き[i]);
                    data.総収入金額_計.外書き[i] =
                        DecimalExtensions.SumOrNull(data.差金等決済に係る利益又は損失の額.外書き[i], data.その他の収入.外書き[i]);
                }
            }

            // その他の経費の小計
            for (int i = 0; i < 3; i++)
            {
                // This subtotal has to be computed before 必要経費等_計 below, which reads it.
                data.その他の経費_小計.本書き[i] = DecimalExtensions.SumOrNull(
                    data.その他の経費7.本書き[i], data.その他の経費8.本書き[i], data.その他の経費9.本書き[i]);
                data.その他の経費_小計.外書き[i] = DecimalExtensions.SumOrNull(
                    data.その他の経費7.外書き[i], data.その他の経費8.外書き[i], data.その他の経費9.外書き[i]);
            }

            // 必要経費等の計
            if (data.所得区分 == 先物取引計算明細書所得区分.雑所得用)
            {
                for (int i = 0; i < 3; i++)
                {
                    data.必要経費等_計.本書き[i] = DecimalExtensions.SumOrNull(
                        data.手数料等.本書き[i], data.項目2に係る取得費.本書き[i], data.その他の経費_小計.本書き[i]);
                    data.必要経費等_計.外書き[i] = DecimalExtensions.SumOrNull(
                        data.手数料等.外書き[i], data.項目2に係る取得費.外書き[i], data.その他の経費_小計.外書き[i]);
                }
            }
            else
            {
                // For categories other than 雑所得用, 項目2に係る取得費 is left out of the expense total.
                for (int i = 0; i < 3; i++)
                {
                    data.必要経費等_計.本書き[i] = DecimalExtensions.SumOrNull(
                        data.手数料等.本書き[i], data.その他の経費_小計.本書き[i]);
                    data.必要経費等_計.外書き[i] = DecimalExtensions.SumOrNull(
                        data.手数料等.外書き[i], data.その他の経費_小計.外書き[i]);
                }
            }

            // 所得金額
            for (int i = 0; i < 3; i++)
            {
                // Income is null only when both revenue and expenses are null; otherwise a missing
                // side counts as 0. For example, revenue 500,000 with null expenses gives 500,000,
                // and null revenue with expenses 120,000 gives -120,000.
                if (data.総収入金額_計.本書き[i] == null &&
                    data.必要経費等_計.本書き[i] == null)
                {
                    data.所得金額.本書き[i] = null;
                }
                else
                {
                    data.所得金額.本書き[i] = data.総収入金額_計.本書き[i].GetValueOrDefault() - data.必要経費等_計.本書き[i].GetValueOrDefault();
                }

                if (data.総収入金額_計.外書き[i] == null &&
                    data.必要経費等_計.外書き[i] == null)
                {
                    data.所得金額.外書き[i] = null;
                }
                else
                {
                    data.所得金額.外書き[i] = data.総収入金額_計.外書き[i].GetValueOrDefault() - data.必要経費等_計.外書き[i].GetValueOrDefault();
                }
            }

            // Row totals run last, so they include the column values just computed for revenue,
            // subtotal, expense total and income.
            Action<申告書BSakimonoMeisaiItem> 小計算 = (item) =>
            {
                item.外書き合計 = DecimalExtensions.SumOrNull(item.外書き);
                item.本書き合計 = DecimalExtensions.SumOrNull(item.本書き);
            };
            小計算(data.差金等決済に係る利益又は損失の額);
            小計算(data.譲渡による収入金額);
            小計算(data.その他の収入);
            小計算(data.総収入金額_計);
            小計算(data.手数料等);
            小計算(data.項目2に係る取得費);
            小計算(data.その他の経費7);
            小計算(data.その他の経費8);
            小計算(data.その他の経費9);
            小計算(data.その他の経費_小計);
            小計算(data.必要経費等_計);
            小計算(data.所得金額);

            // No validation is done, so the result is always NoError.
            return SumupResult.NoError;
        }
    }
}
