/*
 * Computes the current-year separately taxed dividend income on page 2 of the appendix, both the
 * main figure and its outer-written figure. Each comes from the page 1 post-offset dividend income
 * minus the page 2 total of listed-share transfer losses, floored at zero. A null page 1 value
 * yields null on page 2. It then derives the bracketed display text for the outer-written figure,
 * and a flag saying whether that text is non-empty. It always returns NoError.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.App.Kaikei.Plugin.VelleVex;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 年分の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第二表モデルクラス
    /// </summary>
    public class 年分の分離課税配当所得金額_付表_株式等譲渡損失の繰越用_第二表Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 本年分の分離課税配当所得金額の算出
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">外部データクラス</param>
        /// <returns>計算結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Both appendix pages are read and written through their V2.0 views, so results land
            // directly on the page 2 fields.
            var page1 = data.FuhyoPage1.AsV20();
            var page2 = data.FuhyoPage2.AsV20();

            // 本年分の分離課税配当所得金額＝付表１面 本年分の損益通算後の分離課税配当所得金額－付表２面 分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額
            if (page1.本年分の損益通算後の分離課税配当所得金額 == null)
                page2.本年分の分離課税配当所得金額 = null;
            else
                page2.本年分の分離課税配当所得金額 = Get本年分の分離課税配当所得金額(page1.本年分の損益通算後の分離課税配当所得金額, page2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額);

            // 本年分の分離課税配当所得金額_外書き＝付表１面 本年分の損益通算後の分離課税配当所得金額_外書き－付表２面 分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き
            if (page1.本年分の損益通算後の分離課税配当所得金額_外書き == null)
                page2.本年分の分離課税配当所得金額_外書き = null;
            else
                page2.本年分の分離課税配当所得金額_外書き = Get本年分の分離課税配当所得金額(page1.本年分の損益通算後の分離課税配当所得金額_外書き, page2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き);

            // The text and flag are reset before the check, so a null outer figure leaves them
            // empty and false rather than stale.
            page2.本年分の分離課税配当所得金額_外書き括弧付き文字 = string.Empty;
            page2.本年分の分離課税配当所得金額_外書きの有無 = false;
            if (page2.本年分の分離課税配当所得金額_外書き != null)
            {
                // 金額の括弧付き文字を取得する
                page2.本年分の分離課税配当所得金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(page2.本年分の分離課税配当所得金額_外書き, MinusSignType.Classic, false);
                // 括弧付き文字が存在するかどうか
                if (!string.IsNullOrEmpty(page2.本年分の分離課税配当所得金額_外書き括弧付き文字))
                    page2.本年分の分離課税配当所得金額_外書きの有無 = true;
            }

            return SumupResult.NoError;
        }

        /// <summary>
        /// 本年分の分離課税配当所得金額を取得する処理
        /// </summary>
        /// <param name="本年分の損益通算後の分離課税配当所得金額"></param>
        /// <param name="本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額"></param>
        /// <returns></returns>
        private decimal? Get本年分の分離課税配当所得金額(decimal? 本年分の損益通算後の分離課税配当所得金額, decimal? 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額)
        {
            var result = Sub(本年分の損益通算後の分離課税配当所得金額, 本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額);
            // Negative differences become 0. For example, with 100 of income and 150 of losses,
            // the result is 0 rather than -50. A null result passes through unchanged.
            return result < 0 ? 0 : result;
        }
    }
}
