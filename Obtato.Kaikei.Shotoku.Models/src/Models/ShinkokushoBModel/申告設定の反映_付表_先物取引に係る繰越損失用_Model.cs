/*
 * Numbers the rows of both loss lists with the years they come from, counting back from
 * kessanData.年度, oldest first. With 年度 Y and three rows, rows 0, 1 and 2 get Y-3, Y-2 and Y-1.
 * Each list uses its own count, so lists of different lengths both end at Y-1.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 付表・先物取引に係る繰越損失用の申告設定の反映
    /// </summary>
    public class 申告設定の反映_付表_先物取引に係る繰越損失用_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書基本情報 kihon = kessanData.Get申告書基本情報();

            var sakimonoFuhyo = data.AsV100().SakimonoFuhyo;

            int kousinCount = sakimonoFuhyo.翌年以後に繰り越される先物取引に係る損失の計算.Count;
            for (int index = 0; index < kousinCount; ++index)
            {
                int targetKesanY = kessanData.年度 - kousinCount + index;
                sakimonoFuhyo.翌年以後に繰り越される先物取引に係る損失の計算[index].年分 = targetKesanY;
            }

            int zatsusonshitsuCount = sakimonoFuhyo.翌年以後に繰り越される雑損失の計算.Count;
            for (int index = 0; index < zatsusonshitsuCount; ++index)
            {
                int targetKesanY = kessanData.年度 - zatsusonshitsuCount + index;
                sakimonoFuhyo.翌年以後に繰り越される雑損失の計算[index].年分 = targetKesanY;
            }


            return SumupResult.NoError;
        }
    }
}
