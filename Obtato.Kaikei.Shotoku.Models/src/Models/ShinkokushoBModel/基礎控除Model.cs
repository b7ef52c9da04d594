/*
 * Sets 基礎控除_24 from total income on a stepped scale: up to 24,000,000 gives 480,000, up to
 * 24,500,000 gives 320,000, up to 25,000,000 gives 160,000, and anything higher gives 0.
 */
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 基礎控除Model : ShinkokushoBSumUpModelBase
{
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		申告書BPage1 page = data.Page1;
		Amount 合計所得金額 = 申告書B_第一表_Model.Get合計所得金額(page, false);
		Amount 控除額 = new decimal?(0.0m);
		if (合計所得金額 <= new decimal?(24000000.0m))
		{
			控除額 = new decimal?(480000.0m);
		}
		else if (合計所得金額 <= new decimal?(24500000.0m))
		{
			控除額 = new decimal?(320000.0m);
		}
		else if (合計所得金額 <= new decimal?(25000000.0m))
		{
			控除額 = new decimal?(160000.0m);
		}
		page.差引金額.基礎控除_24 = 控除額;
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
}
}
