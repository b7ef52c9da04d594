/*
 * Fills page 2 of the 付表 for carrying forward listed-stock transfer losses. The three detail rows
 * stand for the loss years three, two and one years before 年度. Each carried, stock-income and
 * dividend amount has an outside-note (外書き) amount, which Get外書き turns into bracketed text plus a
 * presence flag. Rows 1 and 2 also get the loss left unused this year, and the column totals are
 * summed over all three rows. The amount carried to later years adds page 1's current-year loss to
 * the unused amounts of rows 1 and 2, floored at zero.
 */
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_付表_株式等譲渡損失の繰越用_第二表Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var p1 = data.FuhyoPage1.AsV20();
            var p2 = data.FuhyoPage2.AsV20();

            // These scratch outputs are shared by every Get外書き call below, and each call
            // overwrites both. They must therefore be copied to the matching row fields straight
            // after each call.
            var bunri = string.Empty;
            var gaishakikomioshi = false;
            //----------------1行目----------------
            p2.明細_V2_0[0].譲渡損失の生じた年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 3);
            this.Get外書き(p2.明細_V2_0[0].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[0].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[0].前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無 = gaishakikomioshi;
            this.Get外書き(p2.明細_V2_0[0].株式等に係る譲渡所得等の金額から差し引く部分_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[0].株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[0].株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無 = gaishakikomioshi;
            this.Get外書き(p2.明細_V2_0[0].分離課税所得金額から差し引く部分_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[0].分離課税所得金額から差し引く部分_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[0].分離課税所得金額から差し引く部分_外書きの有無 = gaishakikomioshi;

            //----------------2行目----------------
            p2.明細_V2_0[1].譲渡損失の生じた年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 2);
            this.Get外書き(p2.明細_V2_0[1].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[1].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[1].前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無 = gaishakikomioshi;
            this.Get外書き(p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無 = gaishakikomioshi;
            this.Get外書き(p2.明細_V2_0[1].分離課税所得金額から差し引く部分_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[1].分離課税所得金額から差し引く部分_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[1].分離課税所得金額から差し引く部分_外書きの有無 = gaishakikomioshi;

            // The main amount and the outside-note amount are computed separately with the same
            // subtraction, so the two figures never mix.
            p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額
                = this.Get本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額(p2.明細_V2_0[1].前年から繰り越された上場株式等に係る譲渡損失の金額, p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分, p2.明細_V2_0[1].分離課税所得金額から差し引く部分);
            p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き
                = this.Get本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額(p2.明細_V2_0[1].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き, p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分_外書き, p2.明細_V2_0[1].分離課税所得金額から差し引く部分_外書き);
            // This call must run after the outside-note amount above is computed, because it
            // formats that newly derived value.
            this.Get外書き(p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無 = gaishakikomioshi;

            //----------------3行目----------------
            p2.明細_V2_0[2].譲渡損失の生じた年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 1);
            this.Get外書き(p2.明細_V2_0[2].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[2].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[2].前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無 = gaishakikomioshi;
            this.Get外書き(p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無 = gaishakikomioshi;
            this.Get外書き(p2.明細_V2_0[2].分離課税所得金額から差し引く部分_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[2].分離課税所得金額から差し引く部分_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[2].分離課税所得金額から差し引く部分_外書きの有無 = gaishakikomioshi;

            p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額
                = this.Get本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額(p2.明細_V2_0[2].前年から繰り越された上場株式等に係る譲渡損失の金額, p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分, p2.明細_V2_0[2].分離課税所得金額から差し引く部分);
            p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き
                = this.Get本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額(p2.明細_V2_0[2].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き, p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分_外書き, p2.明細_V2_0[2].分離課税所得金額から差し引く部分_外書き);
            this.Get外書き(p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き, out bunri, out gaishakikomioshi);
            p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = bunri;
            p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無 = gaishakikomioshi;

            //----------------合計----------------
            p2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額
                = Add(p2.明細_V2_0[0].株式等に係る譲渡所得等の金額から差し引く部分, Add(p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分, p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分));
            p2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
                = Add(p2.明細_V2_0[0].株式等に係る譲渡所得等の金額から差し引く部分_外書き, Add(p2.明細_V2_0[1].株式等に係る譲渡所得等の金額から差し引く部分_外書き, p2.明細_V2_0[2].株式等に係る譲渡所得等の金額から差し引く部分_外書き));
            this.Get外書き(p2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き, out bunri, out gaishakikomioshi);
            p2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字 = bunri;
            p2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無 = gaishakikomioshi;

            p2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額
                = Add(p2.明細_V2_0[0].分離課税所得金額から差し引く部分, Add(p2.明細_V2_0[1].分離課税所得金額から差し引く部分, p2.明細_V2_0[2].分離課税所得金額から差し引く部分));
            p2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
                = Add(p2.明細_V2_0[0].分離課税所得金額から差し引く部分_外書き, Add(p2.明細_V2_0[1].分離課税所得金額から差し引く部分_外書き, p2.明細_V2_0[2].分離課税所得金額から差し引く部分_外書き));
            this.Get外書き(p2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き, out bunri, out gaishakikomioshi);
            p2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字 = bunri;
            p2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無 = gaishakikomioshi;



            // The carry-forward amount is page 1's current-year loss after offset plus the unused
            // amounts of rows 1 and 2; row 0 takes no part. For example, 100,000 + (−30,000) +
            // (−80,000) = −10,000, which the branch below turns into 0.
            decimal? hubun = Add(p1.本年分の損益通算後の上場株式等に係る譲渡損失の金額,
                Add(p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額, p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額));

            // A null sum fails the comparison and is stored as null through the else branch. Only
            // negative values are replaced by 0.
            if (hubun < 0 && hubun != null)
            {
                p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額 = 0;
            }
            else
            {
                p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額 = hubun;
            }

            // The outside-note carry-forward uses the same sum and the same zero floor.
            var gaisho = Add(p1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き,
              Add(p2.明細_V2_0[1].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き, p2.明細_V2_0[2].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き));

            if (gaisho < 0 && gaisho != null)
            {
                p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き = 0;
            }
            else
            {
                p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き = gaisho;
            }

            Get外書き(p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き, out bunri, out gaishakikomioshi);
            p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = bunri;
            p2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無 = gaishakikomioshi;

            return SumupResult.NoError;

        }

        /// <summary>
        /// Subtracts the two portions used this year from the amount carried in, for example
        /// 500,000 − 200,000 − 100,000 = 200,000. The result is not floored here, so using more
        /// than was carried in gives a negative amount.
        /// </summary>
        private decimal? Get本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額(decimal? 前年から繰り越された上場株式等に係る譲渡損失の金額, decimal? 株式等に係る譲渡所得等の金額から差し引く部分, decimal? 分離課税所得金額から差し引く部分)
        {
            return Sub(Sub(前年から繰り越された上場株式等に係る譲渡損失の金額, 株式等に係る譲渡所得等の金額から差し引く部分), 分離課税所得金額から差し引く部分);
        }

        /// <summary>
        /// Derives display text and a presence flag from an outside-note amount. Both outputs start
        /// as empty text and false, so a null amount leaves them that way. Otherwise the amount is
        /// formatted by Get国外転出課税制度括弧付き金額 with MinusSignType.Bracket, and the flag becomes true
        /// only when that text is non-empty.
        /// </summary>
        private void Get外書き(decimal? 外書きの金額, out string 外書き括弧付き文字, out bool 外書きの有無)
        {
            外書き括弧付き文字 = string.Empty;
            外書きの有無 = false;

            if (外書きの金額.HasValue)
            {
                外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(外書きの金額, MinusSignType.Bracket);
                if (!string.IsNullOrEmpty(外書き括弧付き文字))
                {
                    外書きの有無 = true;
                }
            }
        }
    }
}
