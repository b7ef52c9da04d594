/*
 * Hands the carried-forward loss deduction to the shared LossAmountCalculator, using the V100 view
 * of the return, and always reports no error.
 */
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 本年分で差し引く繰越損失_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            LossAmountCalculator.Instance.Calc(data.AsV100(), kessanData);

            return SumupResult.NoError;
        }
    }
}
