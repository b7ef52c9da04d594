/*
 * Looks up the dividend deduction from dividend income (05) and taxable income, leaving it null
 * when there are no dividends, and stores it in 28 unless the user has edited that field.
 */
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 配当控除Model : ShinkokushoBSumUpModelBase
{
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		申告書BPage1 page = data.Page1;
		decimal? 控除額 = default(decimal?);
		if (page.所得金額.配当_05.HasValue)
		{
			控除額 = 計算ツール_Model.配当控除テーブル(page.所得金額.配当_05, Get課税される所得金額(data, kessanData));
		}
		if (!page.税金の計算.配当控除_28_編集)
		{
			page.税金の計算.配当控除_28 = 控除額;
		}
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
	/// <summary>
	/// Taxable income is 26 when neither form is selected or 26 was edited; otherwise it is the sum
	/// of third form fields 65 to 70, or, with only the fourth form, Tenki_W1 to W6.
	/// </summary>
	private static decimal? Get課税される所得金額(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		if (!kessanData.帳票選択.第三表 && !kessanData.帳票選択.第四表)
		{
			return data.Page1.税金の計算.課税対象所得金額_26;
		}
		if (data.Page1.税金の計算.課税対象所得金額_26_編集)
		{
			return data.Page1.税金の計算.課税対象所得金額_26;
		}
		if (kessanData.帳票選択.第三表)
		{
			申告書BShinkoku3 shinkoku = data.Shinkoku3;
			return ShinkokushoBSumUpModelBase.Sum(new decimal?[]
			{
				shinkoku.税金の計算_課税される所得金額_対応分_65,
				shinkoku.税金の計算_課税される所得金額_対応分_66,
				shinkoku.税金の計算_課税される所得金額_対応分_67,
				shinkoku.税金の計算_課税される所得金額_対応分_68,
				shinkoku.税金の計算_課税される所得金額_対応分_69,
				shinkoku.税金の計算_課税される所得金額_対応分_70
			});
		}
		第一表への転記用計算_第四表_Temporary tenki = data.Shinkoku4Page1.Tenki;
		return ShinkokushoBSumUpModelBase.Sum(new decimal?[]
		{
			tenki.Tenki_W1,
			tenki.Tenki_W2,
			tenki.Tenki_W3,
			tenki.Tenki_W4,
			tenki.Tenki_W5,
			tenki.Tenki_W6
		});
	}
}
}
