using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 地震保険料控除Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            if (data.Page1.差引金額.地震保険料控除_15_編集)
            {
                return SumupResult.NoError;
            }

            var dataModel = data.AsV100().地震保険料情報;

            if (dataModel == null)
            {
                data.Page1.差引金額.地震保険料控除_15 = null;
                return SumupResult.NoError;
            }

            if (dataModel.源泉徴収票の入力)
            {
                if (dataModel.源泉徴収票の金額 == null)
                    data.Page1.差引金額.地震保険料控除_15 = null;
                else
                {
                    Amount value = dataModel.源泉徴収票の金額;

                    // The slip amount goes through LimitUpper with the 50000 deduction ceiling
                    // before it is stored.
                    value.LimitUpper((decimal)50000);

                    data.Page1.差引金額.地震保険料控除_15 = value;
                }

            }
            else
            {

                data.Page1.差引金額.地震保険料控除_15 = 地震保険料控除額(dataModel).Amount;

            }


            return SumupResult.NoError;
        }

        public static 地震保険料控除額計算結果 地震保険料控除額(地震保険料情報 dataModel)
        {
            地震保険料控除額計算結果 result = new 地震保険料控除額計算結果();

            // This sets each certificate's 採用側 in place, and the summing loop below reads that
            // flag, so it must run first.
            地震保険料控除Model.採用側フラグ設定(dataModel);

            for (int i = 0; i < dataModel.証明書記載事項.Count; i++)
            {
                var model = dataModel.証明書記載事項[i] as 地震保険料控除証明書_V12;

                if (model.地震保険料控除額計算の採用側 == 地震保険料控除額計算種別.地震保険料計算選択)
                {
                    result.Amount = (result.Amount ?? 0) + model.地震保険料;
                    result.地震保険料_計 = (result.地震保険料_計 ?? 0) + model.地震保険料;

                    // The うち年末調整等以外 totals include only certificates not claimed in year-end
                    // adjustment, while the 計 totals include all of them.
                    if (model.年末調整 == 年末調整等での申告.年末調整等ではない)
                    {
                        result.地震保険料_うち年末調整等以外 = (result.地震保険料_うち年末調整等以外 ?? 0) + model.地震保険料;
                    }
                }
                else if (model.地震保険料控除額計算の採用側 == 地震保険料控除額計算種別.旧長期損害保険料計算採用)
                {
                    result.Amount = (result.Amount ?? 0) + model.旧長期損害保険料;
                    result.旧長期損害保険料_計 = (result.旧長期損害保険料_計 ?? 0) + model.旧長期損害保険料;

                    if (model.年末調整 == 年末調整等での申告.年末調整等ではない)
                    {
                        result.旧長期損害保険料_うち年末調整等以外 = (result.旧長期損害保険料_うち年末調整等以外 ?? 0) + model.旧長期損害保険料;
                    }
                }
            }

            // The final deduction comes from the two side totals after limits and the reduction
            // formula are applied.
            result.Amount = 補正済み地震保険料控除額(result.地震保険料_計, result.旧長期損害保険料_計);

            // 補正済み returns 0 rather than null when nothing is entered. This maps 0 back to null
            // when no certificate has either premium, keeping a real zero only when amounts exist.
            if (result.Amount == 0)
            {
                result.Amount = dataModel.証明書記載事項.Any(x => x.地震保険料 != null || x.旧長期損害保険料 != null) ? 0 : (decimal?)null;
            }

            return result;
        }

        private static void 採用側フラグ設定(地震保険料情報 dataModel)
        {
            System.Collections.ObjectModel.Collection<地震保険料控除証明書_V12> 両者設定リスト = new System.Collections.ObjectModel.Collection<地震保険料控除証明書_V12>();

            decimal 地震保険料のみの金額 = 0;

            decimal 旧長期損害保険料のみの金額 = 0;

            // With both premiums positive, the side is left open for 採用側判定. With one positive,
            // that side is fixed and its amount joins the fixed total. With neither, the flag
            // becomes 初期状態 and the summing loop skips the certificate.
            foreach (地震保険料控除証明書_V12 data in dataModel.証明書記載事項)
            {
                if ((data.地震保険料 ?? 0) > 0)
                {
                    if ((data.旧長期損害保険料 ?? 0) > 0)
                    {
                        両者設定リスト.Add(data);
                    }
                    else
                    {
                        data.地震保険料控除額計算の採用側 = 地震保険料控除額計算種別.地震保険料計算選択;
                        地震保険料のみの金額 += data.地震保険料.Value;
                    }
                }
                else
                {
                    if ((data.旧長期損害保険料 ?? 0) > 0)
                    {
                        data.地震保険料控除額計算の採用側 = 地震保険料控除額計算種別.旧長期損害保険料計算採用;

                        旧長期損害保険料のみの金額 += data.旧長期損害保険料.Value;
                    }
                    else
                    {
                        data.地震保険料控除額計算の採用側 = 地震保険料控除額計算種別.初期状態;
                    }
                }
            }

            地震保険料控除Model.採用側判定(両者設定リスト, 地震保険料のみの金額, 旧長期損害保険料のみの金額);
        }

        /// <summary>
        /// 採用側判定
        /// </summary>
        /// <param name="両者設定リスト"></param>
        private static void 採用側判定(System.Collections.ObjectModel.Collection<地震保険料控除証明書_V12> 両者設定リスト, decimal 地震保険料のみの金額, decimal 旧長期損害保険料のみの金額)
        {
            int count = 両者設定リスト.Count;

            if (count == 0)
            {
                return;
            }

            // Each integer below 2^count encodes one assignment: bit k clear counts certificate k
            // as earthquake, and bit k set counts it as old long-term. Two certificates give 4
            // trials, and i = 2 (binary 10) puts the first on the earthquake side and the second
            // on the old long-term side. The work grows as 2^count.
            int n2 = (int)Math.Pow(2, count);

            int maxIndex = 0;

            decimal? maxValue = (decimal)0;

            for (int i = 0; i < n2; i++)
            {
                decimal 地震保険料の合計 = 地震保険料のみの金額;

                decimal 旧長期損害保険料の合計 = 旧長期損害保険料のみの金額;

                for (int k = 0; k < count; k++)
                {
                    if ((i & (1 << k)) == 0)
                    {
                        地震保険料の合計 += (両者設定リスト[k].地震保険料 ?? 0);
                    }
                    else
                    {
                        旧長期損害保険料の合計 += (両者設定リスト[k].旧長期損害保険料 ?? 0);
                    }
                }

                decimal? value = 地震保険料控除Model.補正済み地震保険料控除額(地震保険料の合計, 旧長期損害保険料の合計);

                // The strict comparison keeps the lowest index among equal maxima. Since i = 0
                // puts every certificate on the earthquake side, all-zero results and ties with i
                // = 0 choose the earthquake side.
                if (value > maxValue)
                {
                    maxValue = value;
                    maxIndex = i;
                }

                // 50000 is the overall ceiling, so no later assignment can do better.
                if (maxValue == (decimal)50000)
                {
                    break;
                }
            }

            // Writes back the winning assignment using the same bit meaning as the search.
            for (int i = 0; i < count; i++)
            {
                if ((maxIndex & (1 << i)) == 0)
                {
                    両者設定リスト[i].地震保険料控除額計算の採用側 = 地震保険料控除額計算種別.地震保険料計算選択;
                }
                else
                {
                    両者設定リスト[i].地震保険料控除額計算の採用側 = 地震保険料控除額計算種別.旧長期損害保険料計算採用;
                }
            }
        }

        /// <summary>
        /// Null totals count as 0, because comparisons with null are false and the sums use ?? 0.
        /// </summary>
        private static decimal? 補正済み地震保険料控除額(decimal? 地震保険料総額, decimal? 旧長期損害保険料総額)
        {
            //地震保険料総額の上限
            if (地震保険料総額 > (decimal)50000)
            {
                地震保険料総額 = (decimal)50000;
            }

            //旧長期損害保険料総額の補正
            if (旧長期損害保険料総額 > 20000)
            {
                旧長期損害保険料総額 = 15000;
            }
            else if (旧長期損害保険料総額 > 10000)
            {
                // From 10001 to 20000, the old long-term amount counts as half plus 5000, rounded
                // up, so 16000 gives 13000. Above 20000 it is fixed at 15000, and up to 10000 it
                // counts in full.
                旧長期損害保険料総額 = Math.Ceiling(旧長期損害保険料総額.Value * (decimal).5 + 5000);
            }

            decimal? result = 0;
            result = ((result) + (地震保険料総額 ?? 0));

            result = ((result) + (旧長期損害保険料総額 ?? 0));
            // The combined deduction is capped again, so 40000 earthquake plus 13000 old long-term
            // gives 53000, reduced to 50000.
            if (result > (decimal)50000)
            {
                result = (decimal)50000;
            }

            return result;

        }

        /// <summary>
        /// Holds the deduction and per-side totals; a side total stays null when no certificate was
        /// counted on that side.
        /// </summary>
        public class 地震保険料控除額計算結果
        {
            public decimal? Amount { get; set; }

            public decimal? 地震保険料_計 { get; set; }

            public decimal? 地震保険料_うち年末調整等以外 { get; set; }

            public decimal? 旧長期損害保険料_計 { get; set; }

            public decimal? 旧長期損害保険料_うち年末調整等以外 { get; set; }
        }
    }
}
