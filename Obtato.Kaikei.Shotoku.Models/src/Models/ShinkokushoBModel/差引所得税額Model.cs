/*
 * Computes 差引所得税額_36 by starting from 税額計算の初期値を設定, adding the tax on taxable income (27), and
 * subtracting the dividend credit, other tax credit, housing loan credit, political donation
 * credit and seismic retrofit credit.
 */
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 差引所得税額Model : ShinkokushoBSumUpModelBase
{
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		申告書BPage1 page = data.Page1;
		decimal? 税額 = 申告書B_第一表_Model.税額計算の初期値を設定(page, decimal.Zero);
		税額 = ShinkokushoBSumUpModelBase.Add(税額, page.税金の計算.上の26に対する租税_27);
		税額 = ShinkokushoBSumUpModelBase.Sub(税額, page.税金の計算.配当控除_28);
		税額 = ShinkokushoBSumUpModelBase.Sub(税額, page.税金の計算.税額控除_金額_29);
		税額 = ShinkokushoBSumUpModelBase.Sub(税額, page.税金の計算.住宅借入金等特別控除_30);
		税額 = ShinkokushoBSumUpModelBase.Sub(税額, page.税金の計算.政党等寄附金特別控除_31);
		税額 = ShinkokushoBSumUpModelBase.Sub(税額, page.税金の計算.住宅耐震改修特別控除等_金額);
		// A null running amount is stored as null without going through SetZeroIfMinus.
		if (税額 != null)
		{
			Amount 差引額 = 税額;
			差引額.SetZeroIfMinus();
			税額 = 差引額;
		}
		page.税金の計算.差引所得税額_36 = 税額;
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
}
}
