/*
 * Fills the dividend part of the first page of the loss-carryforward attachment. It totals five
 * detail rows of dividend income and debt interest, for both the main and the outer (外書き) amounts,
 * derives the separate-tax dividend income before loss offset, and picks the listed-share transfer
 * loss before offset. Each outer amount that ends up set and nonzero gets its 外書きの有無 flag raised
 * and a bracketed text from Get国外転出課税制度括弧付き金額; otherwise both are cleared. The totals must be
 * written before the two private helpers run, and the second helper reads the fields that
 * 計算明細書の反映_付表_株式等譲渡損失の繰越用_第一表_Model writes.
 */
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 損益通算前の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第一表Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Writes only into fp1 and reports NoError on every path.
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var fp1 = data.FuhyoPage1.AsV20();

            // 金額を最初に合算
            // 所得加算合計
            fp1.配当等の収入金額税込み合計額 =
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[0].配当等の収入金額,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[1].配当等の収入金額,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[2].配当等の収入金額,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[3].配当等の収入金額, fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[4].配当等の収入金額))));

            // 外書き加算合計
            fp1.配当等の収入金額税込み合計額_外書き =
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[0].配当等の収入金額_外書き,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[1].配当等の収入金額_外書き,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[2].配当等の収入金額_外書き,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[3].配当等の収入金額_外書き, fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[4].配当等の収入金額_外書き))));

            // Each row's flag and text are cleared first, so a row whose outer amount was emptied
            // or set to zero keeps no bracket from an earlier run; a nonzero value sets both
            // again.
            foreach (var 課税明細書 in fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0)
            {
                課税明細書.配当等の収入金額_外書き括弧付き文字 = string.Empty;
                課税明細書.配当等の収入金額_外書きの有無 = false;
                if (課税明細書.配当等の収入金額_外書き != null && 課税明細書.配当等の収入金額_外書き != 0)
                {
                    課税明細書.配当等の収入金額_外書きの有無 = true;
                    課税明細書.配当等の収入金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(課税明細書.配当等の収入金額_外書き.Value, MinusSignType.Minus, false);
                }
            }
            // The total gets the same reset-then-set treatment, based on the total summed just
            // above.
            fp1.配当等の収入金額税込み合計額_外書き括弧付き文字 = string.Empty;
            fp1.配当等の収入金額税込み合計額_外書きの有無 = false;
            if (fp1.配当等の収入金額税込み合計額_外書き != null && fp1.配当等の収入金額税込み合計額_外書き != 0)
            {
                fp1.配当等の収入金額税込み合計額_外書きの有無 = true;
                fp1.配当等の収入金額税込み合計額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.配当等の収入金額税込み合計額_外書き.Value, MinusSignType.Minus, false);
            }

            // Indexes 0 to 4 are read directly, so a row collection with fewer than five entries
            // would fail here.
            fp1.負債の利子合計額 =
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[0].負債の利子,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[1].負債の利子,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[2].負債の利子,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[3].負債の利子, fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[4].負債の利子))));

            // 外書き加算合計
            fp1.負債の利子合計額_外書き =
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[0].負債の利子_外書き,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[1].負債の利子_外書き,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[2].負債の利子_外書き,
                Add(fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[3].負債の利子_外書き, fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0[4].負債の利子_外書き))));

            // Debt-interest rows are flagged the same way; the debt-interest total is flagged
            // inside Get本年分の損益通算前の分離課税配当所得金額 instead.
            foreach (var 課税明細書 in fp1.本年分の損益通算前の分離課税配当所得金額等_V2_0)
            {
                課税明細書.負債の利子_外書き括弧付き文字 = string.Empty;
                課税明細書.負債の利子_外書きの有無 = false;
                if (課税明細書.負債の利子_外書き != null && 課税明細書.負債の利子_外書き != 0)
                {
                    課税明細書.負債の利子_外書きの有無 = true;
                    課税明細書.負債の利子_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(課税明細書.負債の利子_外書き.Value, MinusSignType.Minus, false);
                }
            }

            // These calls must follow the totals above, because the first subtracts 負債の利子合計額 from
            // 配当等の収入金額税込み合計額.
            Get本年分の損益通算前の分離課税配当所得金額(fp1);
            Get本年分の損益通算前の上場株式等に係る譲渡損失の金額(fp1);

            return SumupResult.NoError;
        }

        /// <summary>
        /// Derives dividend income before offset as income total minus interest total, separately
        /// for main and outer amounts, each floored at zero.
        /// </summary>
        private void Get本年分の損益通算前の分離課税配当所得金額(申告書BFuhyoPage1_V2_0 fp1)
        {
            fp1.負債の利子合計額_外書き括弧付き文字 = string.Empty;
            fp1.負債の利子合計額_外書きの有無 = false;
            if (fp1.負債の利子合計額_外書き != null && fp1.負債の利子合計額_外書き != 0)
            {
                fp1.負債の利子合計額_外書きの有無 = true;
                fp1.負債の利子合計額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.負債の利子合計額_外書き.Value, MinusSignType.Minus, false);
            }

            // 本書き
            fp1.本年分の損益通算前の分離課税配当所得金額 = Sub(fp1.配当等の収入金額税込み合計額, fp1.負債の利子合計額);
            // A negative result is floored at zero: income 100000 and interest 150000 give -50000,
            // stored as 0. A null result makes the lifted comparison false, so null is kept.
            if (fp1.本年分の損益通算前の分離課税配当所得金額 <= 0)
            {
                fp1.本年分の損益通算前の分離課税配当所得金額 = 0;
            }

            // 外書き
            fp1.本年分の損益通算前の分離課税配当所得金額_外書き = Sub(fp1.配当等の収入金額税込み合計額_外書き, fp1.負債の利子合計額_外書き);
            if (fp1.本年分の損益通算前の分離課税配当所得金額_外書き <= 0)
            {
                fp1.本年分の損益通算前の分離課税配当所得金額_外書き = 0;
            }

            // 外書き括弧付き
            fp1.本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字 = string.Empty;
            fp1.本年分の損益通算前の分離課税配当所得金額_外書きの有無 = false;
            // Because of the floor above, a set outer amount reaching this check is zero or
            // positive.
            if (fp1.本年分の損益通算前の分離課税配当所得金額_外書き != null && fp1.本年分の損益通算前の分離課税配当所得金額_外書き != 0)
            {
                fp1.本年分の損益通算前の分離課税配当所得金額_外書きの有無 = true;
                fp1.本年分の損益通算前の分離課税配当所得金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.本年分の損益通算前の分離課税配当所得金額_外書き.Value, MinusSignType.Minus, false);
            }
        }

        /// <summary>
        /// Chooses the listed-share transfer loss before offset from 株式等に係る譲渡所得等の金額 and
        /// 上場株式等による譲渡損失の計算.
        /// </summary>
        private void Get本年分の損益通算前の上場株式等に係る譲渡損失の金額(申告書BFuhyoPage1_V2_0 fp1)
        {
            // 本書きの計算
            if (fp1.株式等に係る譲渡所得等の金額 == null && fp1.上場株式等による譲渡損失の計算 == null)
            {
                // With neither input present, both the main and outer results are cleared to null
                // so the line stays blank.
                fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額 = null;
                fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き = null;
            }
            else
            {
                // When both values are present this takes the smaller: 300000 and 500000 give
                // -200000, so 300000 is chosen; 500000 and 300000 give 200000, so 300000 again. A
                // missing chosen value becomes 0.
                fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額 = Sub(fp1.株式等に係る譲渡所得等の金額, fp1.上場株式等による譲渡損失の計算) <= 0 ? fp1.株式等に係る譲渡所得等の金額 ?? 0 : fp1.上場株式等による譲渡損失の計算 ?? 0;

                // 外書きの計算
                if (fp1.株式等に係る譲渡所得等の金額_外書き == null && fp1.上場株式等による譲渡損失の計算_外書き == null)
                {
                    fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き = null;
                }
                else
                {
                    // Which outer amount is taken follows the comparison of the main amounts, not
                    // a comparison of the outer amounts themselves.
                    fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き = Sub(fp1.株式等に係る譲渡所得等の金額, fp1.上場株式等による譲渡損失の計算) <= 0 ? fp1.株式等に係る譲渡所得等の金額_外書き ?? 0 : fp1.上場株式等による譲渡損失の計算_外書き ?? 0;
                }
            }

            // Reset-then-set as elsewhere, so a null or zero outer result leaves no bracket text.
            fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = string.Empty;
            fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無 = false;

            if (fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き != null && fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き != 0)
            {
                fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書きの有無 = true;
                fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き.Value, MinusSignType.Minus, false);
            }
        }
    }
}
