/*
 * Subtracts 令和6年分特別税額控除_金額 from 再差引所得税額, passes a non-null difference through SetZeroIfMinus and
 * stores it as 再々差引所得税額; a null difference is stored unchanged.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 再々差引所得税額Model : ShinkokushoBSumUpModelBase
	{
		public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			申告書BPage1税金の計算_V13 税金の計算 = data.Page1.税金の計算.AsV130();
			decimal? 差引額 = ShinkokushoBSumUpModelBase.Sub(税金の計算.再差引所得税額, 税金の計算.令和6年分特別税額控除_金額);
			if (差引額 != null)
			{
				Amount amount = 差引額;
				差引額 = amount.SetZeroIfMinus();
			}
			税金の計算.再々差引所得税額 = 差引額;
			return ShinkokushoBSumUpModelBase.SumupResult.NoError;
		}
	}
}
