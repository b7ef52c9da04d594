/*
 * Returns SumupResult.NoError whether or not the 付表 for listed-stock transfer loss carryover is
 * selected, and modifies nothing in data.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 未使用帳票データクリア_確定申告書付表_株式等譲渡損失の繰越用_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {

            if (kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
            {
                return SumupResult.NoError;
            }
            return SumupResult.NoError;
        }
    }
}
