/*
 * Computes the disaster reduction when the dialog's check is set and stores null otherwise; SumUp
 * then copies the dialog amount to page 1's V4.0 field. The lookup uses total income less the
 * separate-taxation special deductions, together with 差引所得税額_36.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 災害減免額Model : ShinkokushoBSumUpModelBase
{
	private void 災害減免額(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		申告書B_ダイアログ災害減免額等 dialog = data.申告書B_ダイアログ.災害減免額等;
		decimal? 減免額 = default(decimal?);
		if (dialog.災害減免額_チェック)
		{
			Amount 総所得金額 = data.Page1.総所得金額;
			Amount 特別控除額合計 = new decimal?(0m);
			// The special deductions are subtracted only when the third or fourth form is
			// selected; otherwise 特別控除額合計 stays 0.
			if (kessanData.帳票選択.第三表 || kessanData.帳票選択.第四表)
			{
				Func<分離課税の譲渡所得金額の計算_明細, Amount> calc = delegate (分離課税の譲渡所得金額の計算_明細 meisai)
				{
					Amount 特別控除額 = meisai.特別控除額;
					Amount 差引金額 = meisai.差引金額_区分通算後;
					// Each row's deduction is capped at its net amount, so 500,000 against a net
					// 300,000 counts as 300,000.
					if (差引金額 < 特別控除額)
					{
						特別控除額 = 差引金額;
					}
					特別控除額.SetZeroIfMinus();
					return 特別控除額;
				};
				分離課税の譲渡所得金額の計算 計算 = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;
				特別控除額合計 = calc(計算.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.事業用_短期)])
					+ calc(計算.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.事業用_長期)])
					+ calc(計算.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.株式等)])
					+ calc(計算.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.先物取引)])
					+ calc(計算.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.その他)]);
			}
			Amount 所得金額 = ShinkokushoBSumUpModelBase.Sub(総所得金額, 特別控除額合計);
			Amount 差引所得税額 = data.Page1.税金の計算.差引所得税額_36;
			減免額 = 計算ツール_Model.災害減免額テーブル(所得金額, 差引所得税額);
		}
		dialog.災害減免額_金額 = 減免額;
	}
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		this.災害減免額(data, kessanData);
		申告書B_ダイアログ災害減免額等 dialog = data.申告書B_ダイアログ.災害減免額等;
		data.Page1.税金の計算.AsV40().災害減免額 = dialog.災害減免額_金額;
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
}
}
