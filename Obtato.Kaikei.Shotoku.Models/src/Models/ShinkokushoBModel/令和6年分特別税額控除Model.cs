/*
 * Sets the special tax credit amount to the head count times 30,000, so 3 people give 90,000 and a
 * missing count gives 0.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 令和6年分特別税額控除Model : ShinkokushoBSumUpModelBase
	{
		public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			申告書BPage1税金の計算_V13 税金の計算 = data.Page1.税金の計算.AsV130();
			税金の計算.令和6年分特別税額控除_金額 = new decimal?(税金の計算.令和6年分特別税額控除_人数.GetValueOrDefault() * 30000m);
			return ShinkokushoBSumUpModelBase.SumupResult.NoError;
		}
	}
}
