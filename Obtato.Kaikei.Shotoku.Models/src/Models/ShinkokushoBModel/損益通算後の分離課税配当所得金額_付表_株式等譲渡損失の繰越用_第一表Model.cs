/*
 * Offsets this year's pre-offset listed-share transfer loss against the pre-offset separately
 * taxed dividend income, and writes the post-offset figures back to the V2.0 supplementary page.
 * SumUp reads four inputs, a plain pair and a 外書き pair. It applies the same null and comparison
 * rules to each pair. All four results then go to Get本年分の損益通算後, which stores them and rebuilds the
 * 外書き flag and bracketed text. The method returns NoError on every path.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 損益通算後の分離課税配当所得金額等_付表_株式等譲渡損失の繰越用_第一表Model
    /// </summary>
    public class 損益通算後の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第一表Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var fp1 = data.FuhyoPage1.AsV20();

            Amount tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額 = fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額;
            Amount tempBalance本年分の損益通算前の分離課税配当所得金額 = fp1.本年分の損益通算前の分離課税配当所得金額;
            Amount tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き = fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き;
            Amount tempBalance本年分の損益通算前の分離課税配当所得金額_外書き = fp1.本年分の損益通算前の分離課税配当所得金額_外書き;

            Amount result1 = default(Amount);
            Amount result2 = default(Amount);
            Amount result1_外書き = default(Amount);
            Amount result2_外書き = default(Amount);

            // A null input means a blank line: when both are null, both results are null, and when
            // only one is null, the other amount passes through with no offset.
            if (fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額 == null
                && fp1.本年分の損益通算前の分離課税配当所得金額 == null)
            {
                result1 = null;
                result2 = null;
            }
            else if (fp1.本年分の損益通算前の分離課税配当所得金額 == null)
            {
                result1 = tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額;
                result2 = null;
            }
            else if (fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額 == null)
            {
                result1 = null;
                result2 = tempBalance本年分の損益通算前の分離課税配当所得金額;
            }
            else
            {
                #region 上場株式等に係る譲渡損失の金額

                // When both amounts are present, the smaller one is used up in full. For example,
                // a loss of 300,000 against dividends of 500,000 gives 0 and 200,000, and a loss
                // of 700,000 against 500,000 gives 200,000 and 0. Equal amounts take this branch
                // and give 0 and 0.
                if (tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額
                    <= tempBalance本年分の損益通算前の分離課税配当所得金額)
                {
                    result1 = 0m;
                    result2 = Sub(tempBalance本年分の損益通算前の分離課税配当所得金額,
                        tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額);
                }
                else
                {
                    result1 = Sub(tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額,
                        tempBalance本年分の損益通算前の分離課税配当所得金額);
                    result2 = 0m;
                }
                #endregion
            }

            // The 外書き pair is offset on its own with the same rules, so the plain pair and the 外書き
            // pair can end up in different branches.
            if (fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き == null
                && fp1.本年分の損益通算前の分離課税配当所得金額_外書き == null)
            {
                result1_外書き = null;
                result2_外書き = null;
            }
            else if (fp1.本年分の損益通算前の分離課税配当所得金額_外書き == null)
            {
                result1_外書き = tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き;
                result2_外書き = null;
            }
            else if (fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き == null)
            {
                result1_外書き = null;
                result2_外書き = tempBalance本年分の損益通算前の分離課税配当所得金額_外書き;
            }
            else
            {
                #region 上場株式等に係る譲渡損失の金額(カッコ付き)

                if (tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き
                    <= tempBalance本年分の損益通算前の分離課税配当所得金額_外書き)
                {
                    result1_外書き = 0m;
                    result2_外書き = Sub(tempBalance本年分の損益通算前の分離課税配当所得金額_外書き,
                        tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き);
                }
                else
                {
                    result1_外書き = Sub(tempBalance本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き,
                        tempBalance本年分の損益通算前の分離課税配当所得金額_外書き);
                    result2_外書き = 0m;
                }
                #endregion
            }

            // All four results are written back only after both pairs have been computed.
            Get本年分の損益通算後(fp1, result1, result2, result1_外書き, result2_外書き);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 本年分の損益通算後を取得
        /// </summary>
        /// <param name="fp1"></param>
        /// <param name="result1"></param>
        /// <param name="result2"></param>
        private void Get本年分の損益通算後(申告書BFuhyoPage1_V2_0 fp1, Amount result1, Amount result2, Amount result1_外書き, Amount result2_外書き)
        {
            // Each output is null whenever its own pre-offset input is null; a present input
            // yields the computed result, even when that result is 0.
            fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額
                = fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額 == null ? null : result1;
            fp1.本年分の損益通算後の分離課税配当所得金額
                = fp1.本年分の損益通算前の分離課税配当所得金額 == null ? null : result2;

            fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き
                = fp1.本年分の損益通算前の上場株式等に係る譲渡損失の金額_外書き == null ? null : result1_外書き;
            // The flag and text are cleared first, so a value left by an earlier run does not
            // survive when the new 外書き is null or 0; they are set again only for a nonzero amount.
            fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字 = String.Empty;
            fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無 = false;
            if (fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き != null
                && fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き != 0)
            {
                fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書きの有無 = true;
                fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き括弧付き文字
                    = Get国外転出課税制度括弧付き金額(fp1.本年分の損益通算後の上場株式等に係る譲渡損失の金額_外書き.Value);
            }

            // The dividend 外書き follows the same clear-then-set rule, so a result of 0 after offset
            // leaves the flag false and the text empty.
            fp1.本年分の損益通算後の分離課税配当所得金額_外書き
                = fp1.本年分の損益通算前の分離課税配当所得金額_外書き == null ? null : result2_外書き;
            fp1.本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字 = String.Empty;
            fp1.本年分の損益通算後の分離課税配当所得金額_外書きの有無 = false;
            if (fp1.本年分の損益通算後の分離課税配当所得金額_外書き != null
                && fp1.本年分の損益通算後の分離課税配当所得金額_外書き != 0)
            {
                fp1.本年分の損益通算後の分離課税配当所得金額_外書きの有無 = true;
                fp1.本年分の損益通算後の分離課税配当所得金額_外書き括弧付き文字
                    = Get国外転出課税制度括弧付き金額(fp1.本年分の損益通算後の分離課税配当所得金額_外書き.Value);
            }
        }
    }
}
