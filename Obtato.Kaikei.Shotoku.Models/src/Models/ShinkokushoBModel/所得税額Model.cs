/*
 * Fills taxable income (26) and the tax on it (27) on page 1, skipping whichever one the user has
 * edited. When neither the third nor the fourth form is selected, both come from page 1: income
 * minus deductions, then a table lookup. When either form is selected, 26 keeps its current value
 * and 27 is taken from that form.
 */
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 所得税額Model : ShinkokushoBSumUpModelBase
{
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		申告書BPage1 page = data.Page1;
		if (!page.税金の計算.課税対象所得金額_26_編集)
		{
			decimal? 課税対象額 = 申告書B_第一表_Model.税額計算の初期値を設定(page, decimal.Zero);
			Amount 所得金額合計 = page.所得金額.合計_09;
			Amount 所得控除合計 = page.差引金額.合計_25;
			// With both totals at zero the subtraction is skipped and the initial value stays.
			if (所得金額合計 != new decimal?(decimal.Zero) || 所得控除合計 != new decimal?(decimal.Zero))
			{
				Amount 差引額 = 所得金額合計 - 所得控除合計;
				差引額.RoundDown1000();
				// A difference below 1,000 leaves the initial value in place.
				if (new decimal?(1000m) <= 差引額)
				{
					課税対象額 = 差引額;
				}
			}
			page.税金の計算.課税対象所得金額_26 = Get課税対象額(kessanData, 課税対象額, page.税金の計算.課税対象所得金額_26);
		}
		if (!page.税金の計算.上の26に対する租税_27_編集)
		{
			decimal? 税額 = 申告書B_第一表_Model.税額計算の初期値を設定(page, decimal.Zero);
			decimal? 課税対象所得金額 = page.税金の計算.課税対象所得金額_26;
			if (1000m <= 課税対象所得金額.GetValueOrDefault() && 課税対象所得金額 != null)
			{
				税額 = 計算ツール_Model.所得税額計算テーブル(page.税金の計算.課税対象所得金額_26);
			}
			page.税金の計算.上の26に対する租税_27 = Get税額(data, kessanData, 税額);
		}
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
	private static decimal? Get課税対象額(外部データ_Model_Base kessanData, decimal? result, decimal? defaultValue)
	{
		if (!kessanData.帳票選択.第三表 && !kessanData.帳票選択.第四表)
		{
			return result;
		}
		return defaultValue;
	}
	private static decimal? Get税額(申告書B_V2_0 data, 外部データ_Model_Base kessanData, decimal? defaultValue)
	{
		if (!kessanData.帳票選択.第三表 && !kessanData.帳票選択.第四表)
		{
			return defaultValue;
		}
		// With both forms selected the third form wins; only the fourth form alone leads to
		// Tenki_X7.
		if (kessanData.帳票選択.第三表)
		{
			申告書BShinkoku3 shinkoku = data.Shinkoku3;
			return ShinkokushoBSumUpModelBase.Sum(new decimal?[]
			{
				shinkoku.税金の計算_税額_対応分_73,
				shinkoku.税金の計算_税額_対応分_74,
				shinkoku.税金の計算_税額_対応分_75,
				shinkoku.税金の計算_税額_対応分_76,
				shinkoku.税金の計算_税額_対応分_77,
				shinkoku.税金の計算_税額_対応分_78,
				shinkoku.税金の計算_税額_対応分_79,
				shinkoku.税金の計算_税額_対応分_80
			});
		}
		return data.Shinkoku4Page1.Tenki.Tenki_X7;
	}
}
}
