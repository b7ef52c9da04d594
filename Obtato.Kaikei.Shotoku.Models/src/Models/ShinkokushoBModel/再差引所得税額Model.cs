/*
 * Subtracts 災害減免額 from 差引所得税額_36, passes a non-null difference through SetZeroIfMinus and stores
 * it as 再差引所得税額, reading and writing the V4.0 fields through AsV40.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 再差引所得税額Model : ShinkokushoBSumUpModelBase
	{
		public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			申告書BPage1税金の計算_V4_0 税金の計算 = data.Page1.税金の計算.AsV40();
			decimal? 差引額 = ShinkokushoBSumUpModelBase.Sub(data.Page1.税金の計算.差引所得税額_36, 税金の計算.災害減免額);
			if (差引額 != null)
			{
				Amount amount = 差引額;
				差引額 = amount.SetZeroIfMinus();
			}
			税金の計算.再差引所得税額 = 差引額;
			return ShinkokushoBSumUpModelBase.SumupResult.NoError;
		}
	}
}
