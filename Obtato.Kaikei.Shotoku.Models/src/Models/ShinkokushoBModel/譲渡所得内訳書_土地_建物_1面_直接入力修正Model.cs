/*
 * Fills in missing sheet numbering on the first page of each land-and-building unit. It supplies
 * the total sheet count from the form selection and a one-based sheet position.
 */
using DataModel = Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 譲渡所得内訳書 土地・建物(1面)直接入力修正Model
    /// </summary>
    public class 譲渡所得内訳書_土地_建物_1面_直接入力修正Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 譲渡所得内訳書 土地・建物(1面)直接入力修正Modelを集計します。
        /// </summary>
        /// <param name="data">出力データ</param>
        /// <param name="kessanData">外部データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(DataModel.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            int 面 = ShotokuConstants.ONE;
            int 入力枚数 = kessanData.帳票選択.土地建物用作成枚数;

            // The loop runs over the selected sheet count, not data.TochiTate.Count, so TochiTate
            // must hold at least that many units. Values of 1 or more are kept, and null or below
            // 1 is replaced: with 3 sheets, the second unit gets 3 and 2.
            for (int 出力ページ数 = 0; 出力ページ数 < 入力枚数; 出力ページ数++)
            {
                var page1 = data.TochiTate[出力ページ数].TochiTatePage1;

                if (page1.提出枚数 == null || page1.提出枚数 < 面)
                {
                    page1.提出枚数 = 入力枚数;
                }

                if (page1.提出枚数のうちの == null || page1.提出枚数のうちの < 面)
                {
                    page1.提出枚数のうちの = 出力ページ数 + ShotokuConstants.ONE;
                }
            }

            return SumupResult.NoError;
        }
    }
}
