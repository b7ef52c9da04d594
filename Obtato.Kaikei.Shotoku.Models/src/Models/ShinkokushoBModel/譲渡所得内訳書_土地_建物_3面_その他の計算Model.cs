/*
 * Recomputes the derived figures on the third land-and-building page of every TochiTate entry, in
 * dependency order. It computes the land and building 5% subtotals first, then the depreciation
 * equivalent from the building subtotal, then the acquisition cost from those three, then transfer
 * expenses, and last each income-calculation row. Several results are bound through
 * EditShowProperty with a Value lambda instead of being assigned directly. Page 2's 譲渡価額 feeds the
 * first calculation row. The method always returns SumupResult.NoError.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 譲渡所得内訳書(土地 建物）(3面)の集計処理
    /// </summary>
    public class 譲渡所得内訳書_土地_建物_3面_その他の計算Model :ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計処理
        /// </summary>
        /// <param name="data">申告書Ｂ</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>エラー結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            foreach (申告所BTochiTate p in data.TochiTate)
            {
                申告書BTochiTatePage3 page3 = p.TochiTatePage3;
                申告書BTochiTatePage2 page2 = p.TochiTatePage2;

                #region 購入（建築）代金又は譲渡価額の5％相当額の明細
                // Each subtotal adds the fixed row and only the first two detail rows, so detail
                // rows past index 1 are not counted.
                page3.イ小計 = Sum(
                    page3.土地固定.購入建築代金又は譲渡価額の5パーセント,
                    page3.土地明細[0].購入建築代金又は譲渡価額の5パーセント,
                    page3.土地明細[1].購入建築代金又は譲渡価額の5パーセント);
                page3.ロ小計 = Sum(
                    page3.建物固定.購入建築代金又は譲渡価額の5パーセント,
                    page3.建物明細[0].購入建築代金又は譲渡価額の5パーセント,
                    page3.建物明細[1].購入建築代金又は譲渡価額の5パーセント);

                #region 建物償却費相当額の計算
                // The building price is always overwritten with ロ小計, so this step must come after
                // ロ小計 is set.
                page3.償却費相当額の計算_建物の購入建築価額 = page3.ロ小計;
                // Example: a price of 10,000,000 at rate 0.046 over 10 years gives 10,000,000 ×
                // 0.9 × 0.046 × 10 = 4,140,000.
                Amount amount = (Amount)(
                    (page3.償却費相当額の計算_建物の購入建築価額 * 0.9m) *
                    page3.償却費相当額の計算_償却率 *
                    page3.償却費相当額の計算_経過年数);
                // When the edit-check flag is off, the result is capped at 95% of the price. With
                // 25 years, the example above would give 10,350,000, which is cut to 9,500,000.
                if (!page3.償却費相当額の計算_ハ償却費相当額_編集チェック)
                {
                    Amount upperLimit = (Amount)(page3.償却費相当額の計算_建物の購入建築価額 * 0.95m);
                    amount = amount.LimitUpper((decimal)upperLimit);
                }

                // The lambda captures this iteration's amount and exposes amount.RoundUp() as the
                // bound value.
                new EditShowProperty<decimal?>(
                    page3, "償却費相当額の計算_ハ償却費相当額") { Value = () => amount.RoundUp() };
                #endregion
                #endregion

                #region Q4 取得費の計算
                // 取得費 is イ小計 plus ロ小計 minus the depreciation equivalent, so it must follow the
                // binding of ハ above.
                new EditShowProperty<decimal?>(
                    page3, "取得費の計算_取得費", new[] { "取得費の計算_取得費_編集" }, null) { Value = () => Sum(page3.イ小計, page3.ロ小計, -page3.償却費相当額の計算_ハ償却費相当額) };
                #endregion

                #region Q5 譲渡するために支払った費用
                // When 譲渡費用 is flagged as edited, the entered value is kept. Otherwise it becomes
                // the sum of the broker fee, the stamp cost and the first two 購入費用 rows.
                if (!page3.譲渡売却するために支払った費用_譲渡費用_編集)
                {
                    page3.譲渡売却するために支払った費用_譲渡費用 = Sum(page3.購入費用_仲介手数料.支払金額, page3.購入費用_収入印紙代.支払金額, page3.購入費用[0].支払金額, page3.購入費用[1].支払金額);
                }
                #endregion

                for (int i = 0; i < page3.譲渡所得金額の計算等.Count; i++)
                {
                    // Only the first row is bound to page 2's 譲渡価額 and to 取得費 plus 譲渡費用; later
                    // rows keep their entered 収入金額 and 必要経費.
                    if (i == 0)
                    {
                        new EditShowProperty<decimal?>(
                            page3.譲渡所得金額の計算等[i], "譲渡所得金額の計算_収入金額") { Value = () => page2.譲渡価額 };
                        new EditShowProperty<decimal?>(
                            page3.譲渡所得金額の計算等[i], "譲渡所得金額の計算_必要経費") { Value = () => Sum(page3.取得費の計算_取得費, page3.譲渡売却するために支払った費用_譲渡費用) };
                    }

                    // 差引金額 must be computed before 譲渡所得金額, which subtracts 特別控除額 from it.
                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_差引金額 = Sum(
                        page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_収入金額,
                        -page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_必要経費);

                    page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_譲渡所得金額 = Sum(
                        page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_差引金額,
                        -page3.譲渡所得金額の計算等[i].譲渡所得金額の計算_特別控除額);
                }
            }
            return SumupResult.NoError;
        }
    }
}
