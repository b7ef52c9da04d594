/*
 * Runs over each separate-taxation transfer row and blanks the lower difference text and its
 * number when that number equals the upper difference.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 上下段が同値の場合は下段をクリアします。
    /// </summary>
    [ModelEntry(EntryOrder = 902)]
    public class 差引金額上下段同値の場合のクリア_第三表Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var collection = data.Shinkoku3.分離課税の短期_長期譲渡所得に関する事項;

            foreach (var item in collection)
            {
                decimal? kadaiSuuti = item.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値;
                decimal? kard = item.分離課税の短期_長期譲渡所得に関する事項_差引金額;

                // Lifted equality is also true when both values are null, so a row with neither
                // value gets its lower text set to empty as well.
                if (kadaiSuuti == kard)
                {
                    item.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段 = string.Empty;
                    item.分離課税の短期_長期譲渡所得に関する事項_差引金額_下段_数値 = null;
                }
            }

            return SumupResult.NoError;
        }
    }
}
