/*
 * Fills the forestry columns of the third sheet, copying revenue from the sliding-board forestry
 * calculation and setting income to LossAmountCalculator's initial 山林 income minus this year's
 * loss deduction for 山林.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書B 山林所得の転記・第三表Model
    /// </summary>
    public class 山林所得の転記_第三表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計処理
        /// </summary>
        /// <param name="data">申告書データ</param>
        /// <param name="kessanData">外部データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書BShinkoku3 shinkoku3 = data.Shinkoku3;
            山林所得金額の計算 ssd = data.申告書B_スライディングボード.山林所得金額の計算;

            // ナ 収入金額
            shinkoku3.ナ収入金額_山林 = ssd.収入金額;

            // 所得金額
            LossAmountCalculator lac = LossAmountCalculator.Instance;
            // Income is derived from the shared calculator's figures, not from ssd.
            shinkoku3.所得金額_山林 = Sub(lac.Get初期所得金額(ShotokuId.山林), lac.Get本年分で所得から差し引く損失額(ShotokuId.山林));

            return SumupResult.NoError;

        }
    }
}
