/*
 * Copies the six results of the separately taxed listed-share dividend calculation board into
 * section E of fourth table page 1, overwriting the previous values, including with nulls.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 分離課税の上場株式等の配当所得金額の計算SBから申告書第四表(一)
    /// への転記ロジック
    /// </summary>
    public class 分離課税の上場株式等の配当所得金額の計算SBからの転記_第四表1_Model
        : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 分離課税の上場株式等の配当所得金額の計算SBからの転記_第四表1_Model()
        {
        }

        /// <summary>
        /// 集計ロジック
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">外部データModel</param>
        /// <returns>集計処理の結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var shinkoku4_1 = data.Shinkoku4Page1;
            var sb = data.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;

            shinkoku4_1.E_上場株式等の配当_区分等 = sb.区分等;
            // The place field is an object whose Value is assigned, unlike 区分等, which takes the
            // string directly.
            shinkoku4_1.E_上場株式等の配当_所得の生ずる場所.Value = sb.所得の生ずる場所;
            shinkoku4_1.E_上場株式等の配当_A収入金額 = sb.収入金額;
            shinkoku4_1.E_上場株式等の配当_B必要経費等 = sb.必要経費等;
            shinkoku4_1.E_上場株式等の配当_C差引金額 = sb.差引金額;
            // The board's 所得金額 goes into the page field spelled 取得金額.
            shinkoku4_1.E_上場株式等の配当_E損失額又は取得金額 = sb.所得金額;

            return SumupResult.NoError;
        }
    }
}
