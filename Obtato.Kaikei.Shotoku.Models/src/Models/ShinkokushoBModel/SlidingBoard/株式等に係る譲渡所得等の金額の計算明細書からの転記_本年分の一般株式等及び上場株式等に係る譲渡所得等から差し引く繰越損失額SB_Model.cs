/*
 * Transfers the carryover losses for general and listed stock into the V4.0 sliding-board section.
 * When 第四表 is selected and neither of its stock-transfer income lines reaches 1, the section is
 * cleared and the method ends early. Otherwise each line goes through an EditShowProperty whose
 * show check follows whether the calculation statement is selected. The total is derived from the
 * two lines afterwards.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    /// <summary>
    /// 株式等に係る譲渡所得等の金額の計算明細書からの転記
    /// 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額
    /// </summary>
    public class 株式等に係る譲渡所得等の金額の計算明細書からの転記_本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額SB_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var jp1 = data.JotoPage1.AsV20();

            var filed = data.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額;

            if (kessanData.帳票選択.第四表)
            {
                var shinkoku4 = data.Shinkoku4Page1;
                // Null amounts count as 0, so losses, zero, null and fractions such as 0.5 all
                // fall below the threshold of 1. Both lines must be below it for the section to be
                // cleared.
                if ((shinkoku4.E_株式等の譲渡_未公開分_E損失額又は所得金額 ?? 0m) < 1m
                    && (shinkoku4.E_株式等の譲渡_上場分_E損失額又は所得金額 ?? 0m) < 1m)
                {
                    filed.一般株式等に係る譲渡所得等から差し引く繰越損失額 = null;
                    filed.上場株式等に係る譲渡所得等から差し引く繰越損失額 = null;
                    filed.合計 = null;
                    return SumupResult.NoError;
                }
            }

            var isShow = kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書;

            //----入力チェック表示チェック----
            var check1 = new EditShowProperty<decimal?>(filed, ("一般株式等に係る譲渡所得等から差し引く繰越損失額"));
            check1.ShowCheck = isShow;
            // The general-stock line has no source here, so its supplier returns null.
            check1.Value = () =>
                {
                    return null;
                };

            //----入力チェック表示チェック----
            var check2 = new EditShowProperty<decimal?>(filed, ("上場株式等に係る譲渡所得等から差し引く繰越損失額"));
            check2.ShowCheck = isShow;
            check2.Value = () =>
                {
                    return jp1.損失の金額_上場分_本書き;
                };
            // The total reads the fields after both checks are set up, so it has to stay below
            // them.
            filed.合計 = Add(filed.一般株式等に係る譲渡所得等から差し引く繰越損失額, filed.上場株式等に係る譲渡所得等から差し引く繰越損失額);
            return SumupResult.NoError;
        }
    }
}
