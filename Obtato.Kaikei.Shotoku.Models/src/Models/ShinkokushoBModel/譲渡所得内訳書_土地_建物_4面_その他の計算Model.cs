/*
 * Recomputes the derived totals on the fourth land-and-building page of every TochiTate entry. The
 * acquisition total adds the fixed and first two detail payment rows for both land and buildings,
 * and each income block's result is revenue minus expenses. The method always returns
 * SumupResult.NoError.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 譲渡所得内訳書(土地 建物）(4面)の集計処理
    /// </summary>
    public class 譲渡所得内訳書_土地_建物_4面_その他の計算Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計処理
        /// </summary>
        /// <param name="data">申告書Ｂのデータクラス</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>エラー結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            #region page:申告書Fデータ4
            foreach (申告所BTochiTate p in data.TochiTate)
            {
                申告書BTochiTatePage4 page4 = p.TochiTatePage4;

                // Land and building detail rows past index 1 are not included in the total.
                page4.買換資産_交換取得資産の取得価額の合計額 = Sum(
                    page4.土地固定.支払金額,
                    page4.土地明細[0].支払金額,
                    page4.土地明細[1].支払金額,
                    page4.建物固定.支払金額,
                    page4.建物明細[0].支払金額,
                    page4.建物明細[1].支払金額);

                page4.譲渡所得金額の計算1H譲渡所得金額 = Sum(
                    page4.譲渡所得金額の計算1F収入金額,
                    -page4.譲渡所得金額の計算1G必要経費);
                page4.譲渡所得金額の計算2L譲渡所得金額 = Sum(
                    page4.譲渡所得金額の計算2J収入金額,
                    -page4.譲渡所得金額の計算2K必要経費); 
            }
            #endregion

            return SumupResult.NoError;
        }
    }
}
