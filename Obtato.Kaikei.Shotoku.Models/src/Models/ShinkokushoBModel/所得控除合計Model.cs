/*
 * Totals the income deductions into 合計_25: ten deductions form 小計, and 合計 adds 小計 to the casualty
 * loss, medical and donation deductions.
 */
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 所得控除合計Model : ShinkokushoBSumUpModelBase
{
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		申告書BPage1差引金額_V8_0 差引金額 = data.Page1.AsV20().差引金額.AsV80();

		decimal? 合計 = 申告書B_第一表_Model.税額計算の初期値を設定(data.Page1, decimal.Zero);
		decimal? 小計 = 合計;
		小計 = Add(小計, 差引金額.社会保険料控除_12);
		小計 = Add(小計, 差引金額.小規模企業共済等掛金控除_13);
		小計 = Add(小計, 差引金額.生命保険料控除_14);
		小計 = Add(小計, 差引金額.地震保険料控除_15);
		小計 = Add(小計, 差引金額.寡婦寡夫控除_18);
		小計 = Add(小計, 差引金額.勤労学生障害者控除_19_20);
		小計 = Add(小計, 差引金額.配偶者控除_21);
		小計 = Add(小計, 差引金額.配偶者特別控除_22);
		小計 = Add(小計, 差引金額.扶養控除_23);
		小計 = Add(小計, 差引金額.基礎控除_24);
		// A user-edited 小計 is kept, and 合計 is built from the stored 小計, so an edited 1,000,000 is
		// used even when the computed sum is 1,200,000.
		if (!差引金額.小計_編集)
		{
			差引金額.小計 = 小計;
		}
		合計 = Add(合計, 差引金額.小計);
		合計 = Add(合計, 差引金額.雑損控除_10);
		合計 = Add(合計, 差引金額.医療費控除_11);
		合計 = Add(合計, 差引金額.寄附金控除_16);
		差引金額.合計_25 = 合計;
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
}
}
