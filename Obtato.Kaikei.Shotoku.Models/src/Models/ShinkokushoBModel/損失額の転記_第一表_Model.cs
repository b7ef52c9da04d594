/*
 * Writes loss and income totals onto page 1 of a 申告書B, and both models read their figures from the
 * shared LossAmountCalculator.Instance. 損失額の転記_第一表_Model copies the current-year deductible loss
 * into field 49. Unless the user has edited 合計_09, it also recomputes that field from
 * general-taxation income and the negative parts of the separate long-term amounts in the
 * 損益の通算の計算書. 合計所得金額取得_申告書B第一表Model stores the calculator's total income on the page and then
 * derives 総所得金額 from it, so its two steps must run in that order. Both SumUp methods return
 * NoError on every path.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 第一表に損失額と合計所得金額を転記するモデル
    /// </summary>
    public class 損失額の転記_第一表_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Field 49 is written on every call, but 合計_09 is recomputed only when its edit flag is
        /// false, so a total the user typed in is kept.
        /// </summary>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // The cast requires data to be a 申告書B at runtime; any other 申告書B_V2_0 throws
            // InvalidCastException here.
            var page1 = ((申告書B)data).Page1;
            var lossAmountCalculator = LossAmountCalculator.Instance;

            #region 損失額の転記

            //本年分差引繰越損失額
            page1.その他.本年分差引繰越損失額_49 = lossAmountCalculator.Get第一表の本年分で差し引く損失額();

            #endregion

            #region 合計所得金額の転記
            //合計所得金額が編集されていない場合
            if (!(page1.所得金額.合計_09_編集))
            {
                //合計所得金額 = 初期所得金額 - 差し引く損失額 + 分離長期（通算後のマイナス金額） - 分離長期（通算前のマイナス金額）
                var sokatsuData = ((申告書B)data).損益の通算の計算書;
                var sokatsu_shodokin = lossAmountCalculator.Get初期所得金額(ShotokuId.総合課税);//初期所得金額（総合課税）
                var sokatsu_sasihiku = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.総合課税);//総合課税
                // Only a negative amount is kept; zero, positive or null becomes 0, because
                // GetValueOrDefault turns null into 0 before the comparison.
                var bunri_choki_tsukan_result = (sokatsuData.損益通算.所得金額.長期_分離.GetValueOrDefault() >= 0) ? 0 : sokatsuData.損益通算.所得金額.長期_分離;//分離長期（通算後）
                var bunri_choki_tsukan_before = (sokatsuData.損益通算.通算前.長期_分離.GetValueOrDefault() >= 0) ? 0 : sokatsuData.損益通算.通算前.長期_分離;//分離長期（通算前）
                // Example: initial income 1,000,000, deductible loss 200,000, long-term after
                // offsetting -300,000 and before offsetting -500,000 gives 800,000 - 300,000 +
                // 500,000 = 1,000,000.
                page1.所得金額.合計_09 = Sub(Sum(Sub(sokatsu_shodokin, sokatsu_sasihiku), bunri_choki_tsukan_result), bunri_choki_tsukan_before);
            }

            #endregion 

            return SumupResult.NoError;
        }
    }

    public class 合計所得金額取得_申告書B第一表Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // 総所得金額の取得 reads back the 合計所得金額 stored here, so swapping these two calls would
            // subtract the losses from a stale or unset total.
            合計所得金額の取得(data);
            総所得金額の取得(data);

            return SumupResult.NoError;
        }

        private void 合計所得金額の取得(申告書B_V2_0 data)
        {
            var page1 = ((申告書B)data).Page1;
            var lossAmountCalculator = LossAmountCalculator.Instance;

            #region 合計所得金額の取得

            // Overwrites the page total on every call with no edit-flag check, unlike 合計_09 in the
            // other model.
            page1.合計所得金額 = lossAmountCalculator.Get合計所得金額();

            #endregion
        }

        /// <summary>
        /// Asks the calculator for the current-year deductible loss of each of twelve income
        /// categories and takes their sum off the total stored by 合計所得金額の取得.
        /// </summary>
        private void 総所得金額の取得(申告書B_V2_0 data)
        {
            var page1 = ((申告書B)data).Page1;
            var lossAmountCalculator = LossAmountCalculator.Instance;

            #region 総所得金額の取得

            //総合課税の差し引く損失額
            var soukatsuShodokin = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.総合課税);
            //分離短期一般の差し引く損失額
            var bunriTankiIppan = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離短期一般);
            //分離短期軽減の差し引く損失額
            var bunriTankiKeigen = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離短期軽減);
            //分離長期一般の差し引く損失額
            var bunriChokiIppan = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離長期一般);
            //分離長期特定の差し引く損失額
            var bunriChokiTokutei = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離長期特定);
            //分離長期軽課の差し引く損失額
            var bunriChokiKeika = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.分離長期軽課);
            //一般株式等の差し引く損失額
            var ippanKabushiki = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.一般株式譲渡);
            //上場株式等の譲渡益の差し引く損失額
            var jojoKabushikiJoto = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.上場株式譲渡);
            //上場株式等の配当の差し引く損失額
            var jojoKabushikiHaito = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.上場株式配当);
            //先物取引の差し引く損失額
            var sakimonoTorihiki = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.先物取引);
            //山林の差し引く損失額
            var sanrin = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.山林);
            //退職の差し引く損失額
            var taishoku = lossAmountCalculator.Get本年分で所得から差し引く損失額(ShotokuId.退職);

            // 総所得金額 =  合計所得金額
            //               - 総合課税の差し引く損失額
            //               - 分離短期一般の差し引く損失額
            //               - 分離短期軽減の差し引く損失額
            //               - 分離長期一般の差し引く損失額
            //               - 分離長期特定の差し引く損失額
            //               - 分離長期軽課の差し引く損失額
            //               - 一般株式等の差し引く損失額
            //               - 上場株式等の譲渡益の差し引く損失額
            //               - 上場株式等の配当の差し引く損失額
            //               - 先物取引の差し引く額
            //               - 山林の差し引く額
            //               - 退職の差し引く額
            var saiki_sashihiku = Sum(soukatsuShodokin,
                   bunriTankiIppan,
                   bunriTankiKeigen,
                   bunriChokiIppan,
                   bunriChokiTokutei,
                   bunriChokiKeika,
                   ippanKabushiki,
                   jojoKabushikiJoto,
                   jojoKabushikiHaito,
                   sakimonoTorihiki,
                   sanrin,
                   taishoku);
            // Example: a total of 5,000,000 with deductible losses of 300,000 in general taxation,
            // 100,000 in 山林 and none elsewhere gives 4,600,000.
            page1.総所得金額 = Sub(page1.合計所得金額, saiki_sashihiku);

            #endregion
        }
    }
}
