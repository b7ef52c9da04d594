/*
 * Copies the total of the sliding board's carried-forward transfer loss into the third form's
 * "other" stock loss field.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.App.Kaikei.Plugin.VelleVex;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額の転記_第三表_Model : ShinkokushoBSumUpModelBase
    {
        // 計算処理
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var data_shinkoku3 = data.Shinkoku3;
            var data_clacTransfer = data.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額;
            
            // This is the field that 本年分から差し引く繰越損失額 reads as the loss to split.
            data_shinkoku3.その他_株式等_本年分のから差し引く繰越損失額 = data_clacTransfer.合計;

            return SumupResult.NoError;
        }
    }
}
