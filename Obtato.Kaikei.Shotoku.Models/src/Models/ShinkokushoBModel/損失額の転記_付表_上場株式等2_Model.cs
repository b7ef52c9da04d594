/*
 * Fills the listed-stock carried-forward loss page (FuhyoPage2) from LossAmountCalculator.Instance
 * and page 1. SumUp runs five steps in a fixed order: year labels, opening carried-forward losses
 * per year row, amounts deducted from transfer income and from separate dividend income with their
 * totals, the loss left per row with the amount carried to later years, and the dividend income
 * after deduction. Later steps read what earlier steps wrote, so reordering them would read stale
 * values. Every amount has a 外書き counterpart that is computed in a parallel pass, and Get外書き
 * derives its bracket text and presence flag.
 */
using System;
using System.Linq;
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 損失額の転記（付表）にのモデルクラス
    /// </summary>
    public class 損失額の転記_付表_上場株式等2_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計します
        /// </summary>
        /// <returns></returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // This order is required because the undeducted-loss step reads the per-row amounts
            // written by the two calls before it, and the dividend step reads the deduction total.
            譲渡損失の生じた年分(data, kessanData);
            前年から繰り越された上場株式等に係る譲渡損失の金額(data);
            本年分で差し引く上場株式等に係る譲渡損失の金額の計算(data);
            本年分で差し引くことのできなかった上場株式等に係る譲渡損失の金額の計算(data);
            本年分の分離課税配当所得等金額の計算(data);

            return SumupResult.NoError;
        }

        /// <summary>
        ///  譲渡損失の生じた年分
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
        private void 譲渡損失の生じた年分(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var fuhyoPage2 = data.FuhyoPage2.AsV20();
            // Rows 0, 1 and 2 are labelled as the years 年度−3, 年度−2 and 年度−1 of kessanData. For 年度
            // N this gives N−3, N−2 and N−1, so 明細_V2_0 must already hold at least three rows.
            fuhyoPage2.明細_V2_0[0].譲渡損失の生じた年分 =
                DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 3);
            fuhyoPage2.明細_V2_0[1].譲渡損失の生じた年分 =
                DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 2);
            fuhyoPage2.明細_V2_0[2].譲渡損失の生じた年分 =
                DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 1);
        }

        /// <summary>
        ///  前年から繰り越された上場株式等に係る譲渡損失の金額
        /// </summary>
        /// <param name="data"></param>
        private void 前年から繰り越された上場株式等に係る譲渡損失の金額(申告書B_V2_0 data)
        {
            var fuhyoPage2 = data.FuhyoPage2.AsV20();
            var calculator = LossAmountCalculator.Instance;

            // Rows are picked by casting each KurikoshiNenbun value to int, so the enum's values
            // must match the row indexes. Enum.GetValues returns them in value order.
            foreach (KurikoshiNenbun kurikoshi in Enum.GetValues(typeof(KurikoshiNenbun)))
            {
                var page = fuhyoPage2.明細_V2_0[(int)kurikoshi];
                page.前年から繰り越された上場株式等に係る譲渡損失の金額 =
                    calculator.Get初期損失額(kurikoshi, SonshitsuId.上場株式等);
                string AmountStr;
                bool HasAmount;
                page.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き =
                    calculator.Get初期損失額(kurikoshi, SonshitsuId.上場株式等外書き);
                Get外書き(page.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き,
                        out AmountStr, out HasAmount);
                page.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = AmountStr;
                page.前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無 = HasAmount;
            }
        }

        /// <summary>
        ///  本年分で差し引く上場株式等に係る譲渡損失の金額の計算
        /// </summary>
        /// <param name="data"></param>
        private void 本年分で差し引く上場株式等に係る譲渡損失の金額の計算(申告書B_V2_0 data)
        {
            var fuhyoPage2 = data.FuhyoPage2.AsV20();
            var calculator = LossAmountCalculator.Instance;

            // The calc delegate returns null unless the calculator reports both an income for the
            // ShotokuId and a loss for the year and kind. Only then is Get所得から差し引く損失 called.
            System.Func<ShotokuId, KurikoshiNenbun, SonshitsuId, decimal?> calc =
                (所得, 年分, 損失) =>
                {
                    decimal? value = null;
                    if (calculator.Has所得金額(所得) &&
                        calculator.Has損失額(年分, 損失))
                    {
                        value = calculator.Get所得から差し引く損失(所得, 年分, 損失);
                    }
                    return value;
                };

            decimal? sum, sumBunri;
            // The running totals start at null and are built up row by row through Sum.
            sum = null;sumBunri = null;

            foreach (KurikoshiNenbun kurikoshi in Enum.GetValues(typeof(KurikoshiNenbun)))
            {
                var page = fuhyoPage2.明細_V2_0[(int)kurikoshi];
                page.株式等に係る譲渡所得等の金額から差し引く部分 =
                    calc(ShotokuId.上場株式譲渡, kurikoshi, SonshitsuId.上場株式等);
                sum = Sum(sum, page.株式等に係る譲渡所得等の金額から差し引く部分);
                page.分離課税所得金額から差し引く部分 =
                    calc(ShotokuId.上場株式配当, kurikoshi, SonshitsuId.上場株式等);
                sumBunri = Sum(sumBunri, page.分離課税所得金額から差し引く部分);
            }
            fuhyoPage2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額
                = sum;
            fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額
                = sumBunri;

            string AmountStr;
            bool HasAmount;

            // The totals are reset so that the 外書き pass does not add onto the 本書き totals written
            // above.
            sum = null;sumBunri = null;

            foreach (KurikoshiNenbun kurikoshi in Enum.GetValues(typeof(KurikoshiNenbun)))
            {
                var page = fuhyoPage2.明細_V2_0[(int)kurikoshi];
                page.株式等に係る譲渡所得等の金額から差し引く部分_外書き =
                    calc(ShotokuId.上場株式譲渡外書き, kurikoshi, SonshitsuId.上場株式等外書き);
                sum = Sum(sum, page.株式等に係る譲渡所得等の金額から差し引く部分_外書き);
                Get外書き(page.株式等に係る譲渡所得等の金額から差し引く部分_外書き,
                        out AmountStr, out HasAmount);
                page.株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字 = AmountStr;
                page.株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無 = HasAmount;

                page.分離課税所得金額から差し引く部分_外書き =
                    calc(ShotokuId.分離課税配当外書き, kurikoshi, SonshitsuId.上場株式等外書き);
                sumBunri = Sum(sumBunri, page.分離課税所得金額から差し引く部分_外書き);
                Get外書き(page.分離課税所得金額から差し引く部分_外書き,
                        out AmountStr, out HasAmount);
                page.分離課税所得金額から差し引く部分_外書き括弧付き文字 = AmountStr;
                page.分離課税所得金額から差し引く部分_外書きの有無 = HasAmount;
            }

            fuhyoPage2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
                = sum;
            // The page-level 外書き totals get their bracket text and presence flag the same way as
            // the row cells.
            Get外書き(fuhyoPage2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き,
                    out AmountStr, out HasAmount);
            fuhyoPage2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字 = AmountStr;
            fuhyoPage2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無 = HasAmount;

            fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
                = sumBunri;
            Get外書き(fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き,
                    out AmountStr, out HasAmount);
            fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字 = AmountStr;
            fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無 = HasAmount;
        }

        /// <summary>
        /// 本年分で差し引くことのできなかった上場株式等に係る譲渡損失の金額の計算
        /// </summary>
        /// <param name="data"></param>
        private void 本年分で差し引くことのできなかった上場株式等に係る譲渡損失の金額の計算(申告書B_V2_0 data)
        {
            var fuhyoPage1 = data.FuhyoPage1.AsV20();
            var fuhyoPage2 = data.FuhyoPage2.AsV20();

            decimal? sum = null;

            // Skip(1) drops the lowest KurikoshiNenbun value, so that row's undeducted column is
            // never written here.
            foreach (KurikoshiNenbun kurikoshi in
                Enum.GetValues(typeof(KurikoshiNenbun)).Cast<KurikoshiNenbun>().Skip(1))
            {
                var page = fuhyoPage2.明細_V2_0[(int)kurikoshi];
                // The loss left is the carried-forward amount minus the part deducted from
                // transfer income minus the part deducted from dividend income. For example,
                // 1,000,000 − 300,000 − 200,000 gives 500,000.
                page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額 =
                    Sub(
                        Sub(page.前年から繰り越された上場株式等に係る譲渡損失の金額,
                        page.株式等に係る譲渡所得等の金額から差し引く部分),
                        page.分離課税所得金額から差し引く部分);
                sum = Sum(sum, page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額);
            }
            // The amount carried to later years adds page 1's loss after netting to the per-row
            // remainders, and then ZeroIfMinus is applied.
            fuhyoPage2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額 =
                ZeroIfMinus(Sum(fuhyoPage1.本年分の損益通算後の上場株式等に係る譲渡損失の金額, sum));

            string AmountStr;
            bool HasAmount;
            // The sum is reset so that the 外書き carried-forward figure is built only from 外書き
            // remainders.
            sum = null;

            foreach (KurikoshiNenbun kurikoshi in Enum.GetValues(typeof(KurikoshiNenbun)).Cast<KurikoshiNenbun>().Skip(1))
            {
                var page = fuhyoPage2.明細_V2_0[(int)kurikoshi];
                page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き =
                    Sub(
                        Sub(page.前年から繰り越された上場株式等に係る譲渡損失の金額_外書き,
                        page.株式等に係る譲渡所得等の金額から差し引く部分_外書き),
                        page.分離課税所得金額から差し引く部分_外書き);
                Get外書き(page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き,
                        out AmountStr, out HasAmount);
                page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = AmountStr;
                page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無 = HasAmount;

                sum = Sum(sum, page.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き);
            }
            fuhyoPage2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き =
                ZeroIfMinus(Sum(fuhyoPage1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き, sum));
            Get外書き(fuhyoPage2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き,
                    out AmountStr, out HasAmount);
            fuhyoPage2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = AmountStr;
            fuhyoPage2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無 = HasAmount;
        }

        /// <summary>
        ///  本年分の分離課税配当所得等金額の計算
        /// </summary>
        /// <param name="data"></param>
        private void 本年分の分離課税配当所得等金額の計算(申告書B_V2_0 data)
        {
            var fuhyoPage1 = data.FuhyoPage1.AsV20();
            var fuhyoPage2 = data.FuhyoPage2.AsV20();

            decimal? sum = null;
            // This is computed only when page 1 has a dividend amount; otherwise the result stays
            // null even if deductions exist. For example, 1,000,000 minus deductions of 400,000
            // gives 600,000.
            if (fuhyoPage1.本年分の損益通算後の分離課税配当所得金額 != null)
            {
                sum = ZeroIfMinus(Sub(fuhyoPage1.本年分の損益通算後の分離課税配当所得金額,
                fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額));
            }
            fuhyoPage2.本年分の分離課税配当所得金額 = sum;


            string AmountStr;
            bool HasAmount;

            sum = null;

            // The same null rule applies to the 外書き amount, which is checked on its own,
            // independent of the 本書き amount.
            if (fuhyoPage1.本年分の損益通算後の分離課税配当所得金額_外書き != null)
            {
                sum = ZeroIfMinus(Sub(fuhyoPage1.本年分の損益通算後の分離課税配当所得金額_外書き,
                fuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き));
            }
            fuhyoPage2.本年分の分離課税配当所得金額_外書き = sum;
            Get外書き(fuhyoPage2.本年分の分離課税配当所得金額_外書き,
                    out AmountStr, out HasAmount);
            fuhyoPage2.本年分の分離課税配当所得金額_外書き括弧付き文字 = AmountStr;
            fuhyoPage2.本年分の分離課税配当所得金額_外書きの有無 = HasAmount;
        }

        /// <summary>
        ///  外書きの金額から、外書き括弧付き文字と外書きの有無の情報を取得する。
        /// </summary>
        /// <param name="外書きの金額">外書きの金額</param>
        /// <param name="外書き括弧付き文字">out 外書き括弧付き文字</param>
        /// <param name="外書きの有無">out 外書きの有無</param>
        private void Get外書き(decimal? 外書きの金額, out string 外書き括弧付き文字, out bool 外書きの有無)
        {
            // Both outputs keep these defaults when the amount is null. The flag turns true only
            // when the formatted bracket text is non-empty, so a non-null amount can still end
            // with the flag false.
            外書き括弧付き文字 = string.Empty;
            外書きの有無 = false;
            if (外書きの金額 != null)
            {
                外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(外書きの金額, MinusSignType.TopBracket, false);
                if (!string.IsNullOrEmpty(外書き括弧付き文字))
                {
                    外書きの有無 = true;
                }
            }
        }
    }
}
