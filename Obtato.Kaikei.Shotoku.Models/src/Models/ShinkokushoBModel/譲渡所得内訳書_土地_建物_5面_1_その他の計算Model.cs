/*
 * Computes two figures on page 5-1 of the first TochiTate entry only. It first totals the floor
 * area of buildings other than the decedent's dwelling, then derives the share of land
 * attributable to the dwelling site. The order matters because the second calculation reads the
 * floor-area total produced by the first. The method always returns SumupResult.NoError.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using System.Linq;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 譲渡所得内訳書(土地 建物)(5面1)の集計処理
    /// </summary>
    public class 譲渡所得内訳書_土地_建物_5面_1_その他の計算Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計処理
        /// </summary>
        /// <param name="data">申告書B_V20型のデータクラス</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>エラー結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Only TochiTate[0] is read, through AsV20; any later entries are not processed.
            var shinkokushoB_page = data.TochiTate[0].AsV20().TochiTatePage5_1;

            //relation-[p284tab-№31-№32]被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計
            SumUp被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計(shinkokushoB_page);

            //relation-[p284tab- №30]
            SumUp被相続人居住用家屋の敷地等に該当する部分(shinkokushoB_page);

            return SumupResult.NoError;
        }

        /// <summary>
        /// relation-[p284tab-№31-№32]
        /// 被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計
        /// </summary>
        /// <param name="page"></param>
        private void SumUp被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計(申告書BTochiTatePage5_1 page)
        {
            // The total is 離れ plus 倉庫 plus 種類空白部.
            page.被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計 = Sum(
                page.被相続人居住用家屋以外の建築物_床面積_床面積_離れ
              , page.被相続人居住用家屋以外の建築物_床面積_床面積_倉庫
              , page.被相続人居住用家屋以外の建築物_床面積_床面積_種類空白部
                );
        }

        /// <summary>
        /// 被相続人居住用家屋の敷地等に該当する部分
        /// </summary>
        /// <param name="page"></param>
        private void SumUp被相続人居住用家屋の敷地等に該当する部分(申告書BTochiTatePage5_1 page)
        {
            //この節の計算では、被相続人が居住用家屋１棟の単独所有！でしかも１人だけが譲渡することを想定している。
            decimal 被相続人居住用家屋A_床面積;
            decimal 一団の土地の面積;
            decimal 被相続人から相続又は遺贈により取得譲渡した部分の面積;
            decimal 被相続人居住用家屋以外の建築物_床面積_床面積合計;

            // If any of the four inputs has no value, the result is cleared to null and nothing is
            // computed.
            if (new decimal?[]{
                page.被相続人居住用家屋A_床面積,
                page.一団の土地の面積,
                page.被相続人から相続又は遺贈により取得譲渡した部分の面積,
                page.被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計
            }.Where(x => !x.HasValue).Count() > 0)
            {
                //未入力の項目ならnullにして終了
                page.被相続人居住用家屋の敷地等に該当する部分 = null;
                return;
            }
            else
            {
                被相続人居住用家屋A_床面積 = page.被相続人居住用家屋A_床面積.Value;
                一団の土地の面積 = page.一団の土地の面積.Value;
                被相続人から相続又は遺贈により取得譲渡した部分の面積 = page.被相続人から相続又は遺贈により取得譲渡した部分の面積.Value;
                被相続人居住用家屋以外の建築物_床面積_床面積合計 = page.被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計.Value;
            }

            // The site share is 一団の土地の面積 × A/(A + other floor area) × transferred area/一団の土地の面積,
            // scaled by 100. A zero land area or a zero combined floor area throws
            // DivideByZeroException, and the catch below stores 0.
            try
            {
                //要切り捨て
                decimal ret = 一団の土地の面積 * (被相続人居住用家屋A_床面積 / (被相続人居住用家屋A_床面積 + 被相続人居住用家屋以外の建築物_床面積_床面積合計)) * (被相続人から相続又は遺贈により取得譲渡した部分の面積 / 一団の土地の面積) * 100;
                // Flooring the ×100 value and dividing by 100 truncates to two decimals. For
                // example, land 100, A 70, other 30 and transferred 33.33 give 100 × 0.7 × 0.3333
                // × 100 = 2333.1, which floors to 2333 and is stored as 23.33.
                ret = Math.Floor(ret) / 100;
                page.被相続人居住用家屋の敷地等に該当する部分 = ret;
            }
            catch (System.DivideByZeroException)
            {
                //分母が0
                page.被相続人居住用家屋の敷地等に該当する部分 = 0.0M;
            }
        }
    }
}
