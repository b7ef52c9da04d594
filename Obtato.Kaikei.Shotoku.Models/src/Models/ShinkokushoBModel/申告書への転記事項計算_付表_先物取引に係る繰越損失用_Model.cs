/*
 * Fills the computed columns of the futures-loss carry-forward schedule from this year's futures
 * income and from amounts returned by LossAmountCalculator.Instance. Rows of the futures-loss and
 * miscellaneous-loss lists are handled by the same index, each index cast to KurikoshiNenbun. The
 * method first sets prior losses and this year's deductions. It then computes carry-forwards, a
 * running balance of income left after each row's deduction, and the split of miscellaneous
 * losses. Finally it writes the totals copied to the return, in either the profit branch or the
 * loss branch, and blanks rows with no prior loss.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書への転記事項計算_付表_先物取引に係る繰越損失用_Model
    /// </summary>
    public class 申告書への転記事項計算_付表_先物取引に係る繰越損失用_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            #region 計算処理
            var sakimonoFuhyo = data.AsV100().SakimonoFuhyo;
            var sonshitsuShokei = sakimonoFuhyo.翌年以後に繰り越される先物取引に係る損失の計算;
            var zatsusonshitsuShokei = sakimonoFuhyo.翌年以後に繰り越される雑損失の計算;

            // 金額計算

            decimal? _本年分の先物取引に係る雑所得等の金額 = sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額;

            // The miscellaneous list is read with the futures list's indices throughout, so it
            // must have at least as many rows.
            int index;
            for (index = 0; index < sonshitsuShokei.Count; ++index)
            {
                var targetKurikoshiNenbun = (KurikoshiNenbun)index;
                sonshitsuShokei[index].前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額 =
                        LossAmountCalculator.Instance.Get初期損失額(targetKurikoshiNenbun, SonshitsuId.先物取引);
                zatsusonshitsuShokei[index].前年分までに引ききれなかった雑損失の額 =
                    LossAmountCalculator.Instance.Get初期損失額(targetKurikoshiNenbun, SonshitsuId.雑);

                // A comparison with null is false for a nullable decimal, so a missing income
                // amount takes the else branch and reads its deductions from the calculator.
                if (_本年分の先物取引に係る雑所得等の金額 < 0)
                {
                    sonshitsuShokei[index].本年分で差し引く先物取引の差金等決済に係る所得の損失の額 = 0;
                    zatsusonshitsuShokei[index].左のうち先物取引の差金等決済に係る所得から差し引く雑損失 = 0;
                }
                else
                {
                    sonshitsuShokei[index].本年分で差し引く先物取引の差金等決済に係る所得の損失の額 =
                        LossAmountCalculator.Instance.Get本年分で差し引く損失(targetKurikoshiNenbun, SonshitsuId.先物取引);
                    zatsusonshitsuShokei[index].左のうち先物取引の差金等決済に係る所得から差し引く雑損失 =
                        LossAmountCalculator.Instance.Get先物取引の事業譲渡雑所得から差し引く雑損失(targetKurikoshiNenbun);
                }
            }

            var wrkList = new List<decimal?>();
            // Starts at 1: row 0 gets no carry-forward here, and only rows 1 and 2 feed the
            // carry-forward totals further down.
            for (index = 1; index < sonshitsuShokei.Count; ++index)
            {
                wrkList.Clear();
                wrkList.Add(sonshitsuShokei[index].前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額);
                wrkList.Add(-sonshitsuShokei[index].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
                sonshitsuShokei[index].翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額 = DecimalExtensions.SumOrNull(wrkList);
            }
            wrkList.Clear();
            wrkList.Add(sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額);
            wrkList.Add(-sonshitsuShokei[0].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
            sonshitsuShokei[0].先物取引に係る雑所得等の金額の差引金額 = DecimalExtensions.SumOrNull(wrkList);
            // Running balance: with income 100 and row deductions 30, 20 and 10, the rows hold 70,
            // 50 and 40, each row starting from the previous row's balance.
            for (index = 1; index < sonshitsuShokei.Count; ++index)
            {
                wrkList.Clear();
                wrkList.Add(sonshitsuShokei[index - 1].先物取引に係る雑所得等の金額の差引金額);
                wrkList.Add(-sonshitsuShokei[index].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
                sonshitsuShokei[index].先物取引に係る雑所得等の金額の差引金額 = DecimalExtensions.SumOrNull(wrkList);
            }

            // The second split for each row is the calculator's whole miscellaneous deduction for
            // that row minus the futures portion set in the first loop.
            for (index = 0; index < zatsusonshitsuShokei.Count; ++index)
            {
                var targetKurikoshiNenbun = (KurikoshiNenbun)index;
                wrkList.Clear();
                wrkList.Add(LossAmountCalculator.Instance.Get本年分で差し引く損失(targetKurikoshiNenbun, SonshitsuId.雑));
                wrkList.Add(-zatsusonshitsuShokei[index].左のうち先物取引の差金等決済に係る所得から差し引く雑損失);
                zatsusonshitsuShokei[index].左のうち総合課税の所得等から差し引く雑損失 = DecimalExtensions.SumOrNull(wrkList);
            }

            wrkList.Clear();
            // Index 2 is fixed, so the balance after the third row is taken as the final one. All
            // miscellaneous deductions against futures income are then subtracted from it.
            wrkList.Add(sonshitsuShokei[2].先物取引に係る雑所得等の金額の差引金額);
            foreach (var item in zatsusonshitsuShokei)
            {
                wrkList.Add(-item.左のうち先物取引の差金等決済に係る所得から差し引く雑損失);
            }
            sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額 = DecimalExtensions.SumOrNull(wrkList);
            // Stored as an absolute value, so this field alone no longer shows whether a gain or a
            // loss remains; the branch below relies on the sign of this year's income instead. For
            // example, 40 minus 15 gives 25, and -5 is stored as 5.
            if (sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額 != null)
            {
                sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額 =
                  Math.Abs(sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額.Value);
            }

            wrkList.Clear();
            wrkList.Add(sonshitsuShokei[1].翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額);
            wrkList.Add(sonshitsuShokei[2].翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額);
            // Loss year: the profit fields are cleared, and the carry-forward to the return is
            // rows 1 and 2 plus the remaining amount above. Profit year: this year's income is
            // copied, the carry-forward is rows 1 and 2 only, and the deduction is income minus
            // the remainder. For example, income 100 with remainder 25 gives a deduction of 75.
            if (_本年分の先物取引に係る雑所得等の金額 < 0)
            {
                sakimonoFuhyo.申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額 = null;
                sakimonoFuhyo.申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額 = null;
                sakimonoFuhyo.申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = null;
                wrkList.Add(sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額);
                sakimonoFuhyo.申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = DecimalExtensions.SumOrNull(wrkList);
            }
            else
            {
                sakimonoFuhyo.申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額 = sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額;
                sakimonoFuhyo.申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = DecimalExtensions.SumOrNull(wrkList);

                wrkList.Clear();
                wrkList.Add(sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額);
                wrkList.Add(-sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額);
                sakimonoFuhyo.申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額 = DecimalExtensions.SumOrNull(wrkList);
                sakimonoFuhyo.申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = null;
            }

            // Rows with no prior-year loss have their derived columns set to null, overwriting the
            // results computed above, so they come out empty rather than zero.
            for (index = 0; index < sonshitsuShokei.Count; ++index)
            {
                if (sonshitsuShokei[index].前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額 == null)
                {
                    sonshitsuShokei[index].本年分で差し引く先物取引の差金等決済に係る所得の損失の額 = null;
                    sonshitsuShokei[index].翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額 = null;
                    sonshitsuShokei[index].先物取引に係る雑所得等の金額の差引金額 = null;
                }
                if (zatsusonshitsuShokei[index].前年分までに引ききれなかった雑損失の額 == null)
                {
                    zatsusonshitsuShokei[index].左のうち総合課税の所得等から差し引く雑損失 = null;
                    zatsusonshitsuShokei[index].左のうち先物取引の差金等決済に係る所得から差し引く雑損失 = null;
                }
            }
            #endregion

            return SumupResult.NoError;
        }
    }
    #region ダミーデータ作成
    /// <summary>
    /// ダミーデータ作成
    /// </summary>
    [Serializable()]
    public class 付表_先物取引に係る繰越損失用_DummyDBImage : DummyDataGenerator
    {
        /// <summary>
        /// Writes placeholder amounts into every field of the schedule, passing each
        /// DummyMaxDecimal call its own size argument, and gives every row's 年分 the same fixed
        /// value. As in SumUp, the miscellaneous list is indexed by the futures list's count.
        /// </summary>
        public void Get申告書B(申告書B_V2_0 data)
        {
            var sakimonoFuhyo = data.AsV100().SakimonoFuhyo;

            sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額 = DummyMaxDecimal(15);

            var lossMaxYear = new decimal(2018);
            for (int index = 0; index < sakimonoFuhyo.翌年以後に繰り越される先物取引に係る損失の計算.Count; ++index)
            {
                var sonshitsuItem = sakimonoFuhyo.翌年以後に繰り越される先物取引に係る損失の計算[index];
                sonshitsuItem.年分 = lossMaxYear;
                sonshitsuItem.前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額 = DummyMaxDecimal(12);
                sonshitsuItem.本年分で差し引く先物取引の差金等決済に係る所得の損失の額 = DummyMaxDecimal(12);
                sonshitsuItem.翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額 = DummyMaxDecimal(12);
                sonshitsuItem.先物取引に係る雑所得等の金額の差引金額 = DummyMaxDecimal(15);

                var zatsusonshitsuItem = sakimonoFuhyo.翌年以後に繰り越される雑損失の計算[index];
                zatsusonshitsuItem.年分 = lossMaxYear;
                zatsusonshitsuItem.前年分までに引ききれなかった雑損失の額 = DummyMaxDecimal(12);
                zatsusonshitsuItem.左のうち総合課税の所得等から差し引く雑損失 = DummyMaxDecimal(12);
                zatsusonshitsuItem.左のうち先物取引の差金等決済に係る所得から差し引く雑損失 = DummyMaxDecimal(12);
            }

            sakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額 = DummyMaxDecimal(14);
            sakimonoFuhyo.申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額 = DummyMaxDecimal(13);
            sakimonoFuhyo.申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額 = DummyMaxDecimal(13);
            sakimonoFuhyo.申告書への転記事項_黒字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = DummyMaxDecimal(13);
            sakimonoFuhyo.申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額 = DummyMaxDecimal(14);
        }
    }
    #endregion ダミーデータ作成
}
