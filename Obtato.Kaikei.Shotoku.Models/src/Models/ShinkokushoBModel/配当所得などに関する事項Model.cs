/*
 * Computes, for each entry in the second page's 雑所得等 list, its 差引金額 as 収入金額 minus 必要経費 via the
 * base Sub helper, writes it back onto that entry, and then reports no error.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    ///  配当所得などに関する事項Model
    /// </summary>
    public class 配当所得などに関する事項Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // 差引金額：（収入金額）－（必要経費）
            foreach (var d in data.Page2Main.雑所得等)
            {
                decimal? r;
                r = d.収入金額;
                r = Sub(r, d.必要経費);
                d.差引金額 = r;
            }

            return SumupResult.NoError;
        }
    }
}
