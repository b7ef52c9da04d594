/*
 * Transfers income and loss figures from 第四表 into the sliding board's 所得金額の合計額 section and derives
 * its computed totals. Page 1 supplies the income lines for categories A to G, page 2 supplies
 * this year's net and miscellaneous losses, and 付表 page 2 supplies the listed-stock carryover
 * deductions. The final remainder is computed last because it reads the A-G total, the loss total
 * and the carryover lines set before it.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    /// <summary>
    /// 第四表からの転記
    /// 所得金額の合計額
    /// </summary>
    public class 第四表からの転記_所得金額の合計額SB_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var shinkoku4p1 = data.Shinkoku4Page1;
            var shinkoku4p2 = data.Shinkoku4Page2;

            var filed = data.申告書B_スライディングボード.所得金額の合計額;

            // The dividend and futures lines are copied as they are. The other lines go through
            // ZeroIfMinus, so only those are floored at zero.
            filed._55_の金額 = ZeroIfMinus(shinkoku4p1.B_譲渡_短期_分離_E損失額又は所得金額);
            filed._57_の金額 = ZeroIfMinus(shinkoku4p1.B_譲渡_長期_分離_E損失額又は所得金額_上段);
            filed._62_の金額 = ZeroIfMinus(shinkoku4p1.E_株式等の譲渡_未公開分_E損失額又は所得金額);
            filed._63_の金額 = ZeroIfMinus(shinkoku4p1.E_株式等の譲渡_上場分_E損失額又は所得金額);
            filed._64_の金額 = shinkoku4p1.E_上場株式等の配当_E損失額又は取得金額;
            filed._65_の金額 = shinkoku4p1.F_先物取引_E損失額又は所得金額;
            filed._66_の金額 = ZeroIfMinus(shinkoku4p1.損失額又は所得金額の合計額);
            // The A-G total is floored again after summing, so a negative dividend or futures
            // amount cannot make it negative.
            filed.AからG合計 = ZeroIfMinus(Sum(new decimal?[]
                {
                    filed._55_の金額,
                    filed._57_の金額,
                    filed._62_の金額,
                    filed._63_の金額,
                    filed._64_の金額,
                    filed._65_の金額,
                    filed._66_の金額,
                }));

            // Adds the 本年分 column of every net-loss and miscellaneous-loss line in rows A, B and C
            // of page 2, 21 amounts in all. Unlike the A-G total, this sum is not passed through
            // ZeroIfMinus.
            filed.本年分で差し引く損失額の合計額 = Sum(new decimal?[]
                {
                    shinkoku4p2.A_純損失_青色_山林以外_B本年分,
                    shinkoku4p2.A_純損失_青色_山林_B本年分,
                    shinkoku4p2.A_純損失_白色_変動所得の損失_B本年分,
                    shinkoku4p2.A_純損失_白色_被災事業用資産の損失_山林以外_B本年分,
                    shinkoku4p2.A_純損失_白色_被災事業用資産の損失_山林_B本年分,
                    shinkoku4p2.A_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分,
                    shinkoku4p2.A_雑損失_B本年分,
                    shinkoku4p2.B_純損失_青色_山林以外_B本年分,
                    shinkoku4p2.B_純損失_青色_山林_B本年分,
                    shinkoku4p2.B_純損失_白色_変動所得の損失_B本年分,
                    shinkoku4p2.B_純損失_白色_被災事業用資産の損失_山林以外_B本年分,
                    shinkoku4p2.B_純損失_白色_被災事業用資産の損失_山林_B本年分,
                    shinkoku4p2.B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分,
                    shinkoku4p2.B_雑損失_B本年分,
                    shinkoku4p2.C_純損失_青色_山林以外_B本年分,
                    shinkoku4p2.C_純損失_青色_山林_B本年分,
                    shinkoku4p2.C_純損失_白色_変動所得の損失_B本年分,
                    shinkoku4p2.C_純損失_白色_被災事業用資産の損失_山林以外_B本年分,
                    shinkoku4p2.C_純損失_白色_被災事業用資産の損失_山林_B本年分,
                    shinkoku4p2.C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分,
                    shinkoku4p2.C_雑損失_B本年分,
                });

            // Both carryover checks below share one show condition: whether the 付表 for
            // listed-stock transfer loss offset and carryover is selected.
            var isShow = kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用;

            //----入力チェック表示チェック----
            var check1 = new EditShowProperty<decimal?>(filed, ("CとDから差し引く前年以前から繰越された株式等に係る譲渡損失"));
            check1.ShowCheck = isShow;
            // 翌年以後に繰り越される上場株式等に係る譲渡損失の金額_付表_株式等譲渡損失の繰越用_第二表Model assigns this FuhyoPage2 total and
            // the one used below, each as the sum of its three detail rows.
            check1.Value = () =>
                {
                    return data.FuhyoPage2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額;
                };

            //----入力チェック表示チェック----
            var check2 = new EditShowProperty<decimal?>(filed, ("Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失"));
            check2.ShowCheck = isShow;
            check2.Value = () =>
                {
                    return data.FuhyoPage2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額;
                };

            // Subtracts the loss total and the three carryover lines from the A-G total, for
            // example 1,000,000 − 200,000 − 300,000 − 100,000 − 50,000 = 350,000. Unlike the A-G
            // total, the result does not go through ZeroIfMinus. The F futures line is read as
            // already stored, because this method never assigns it.
            filed.HからI_L間までの項目をすべて引いた値 = Sum(new decimal?[]
                {
                    filed.AからG合計,
                    -filed.本年分で差し引く損失額の合計額,
                    -filed.CとDから差し引く前年以前から繰越された株式等に係る譲渡損失,
                    -filed.Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失,
                    -filed.Fから差し引く前年以前から繰越された先物取引に係る譲渡損失,
                });
            return SumupResult.NoError;
        }
    }
}
