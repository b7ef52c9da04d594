/*
 * Totals the family-employee salaries shown in the dialog and copies the total to page 1 field 45.
 * Before summing, SumUp lets Get事業専従者の内訳 rewrite the dialog rows from the statement data when the
 * dialog asks for carry-over, writing each row through Modify事業専従者の内訳. The dialog's 初期化実施フラグ is
 * read during that carry-over and cleared after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
public class 専従者給与控除額の合計額Model : ShinkokushoBSumUpModelBase
{
	public override ShinkokushoBSumUpModelBase.SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
	{
		decimal? 合計 = default(decimal?);
		this.Get事業専従者の内訳(kessanData, data.申告書B_ダイアログ.事業専従者.AsV30());
		// Both branches add 専従者給与額 row by row; with no rows 合計 stays null and null is stored.
		if (data.申告書B_ダイアログ.事業専従者 is 申告書B_ダイアログ事業専従者_V3_0)
		{
			foreach (申告書B_ダイアログ事業専従者専従者給与内訳 内訳 in data.申告書B_ダイアログ.事業専従者.AsV30().専従者給与内訳)
			{
				合計 = ShinkokushoBSumUpModelBase.Add(合計, 内訳.専従者給与額);
			}
		}
		else
		{
			foreach (申告書B_ダイアログ事業専従者専従者給与内訳 内訳 in data.申告書B_ダイアログ.事業専従者.専従者給与内訳)
			{
				合計 = ShinkokushoBSumUpModelBase.Add(合計, 内訳.専従者給与額);
			}
		}
		data.申告書B_ダイアログ.事業専従者.専従者給与_計 = 合計;
		data.Page1.その他.専従者給与合計額_45 = data.申告書B_ダイアログ.事業専従者.専従者給与_計;
		return ShinkokushoBSumUpModelBase.SumupResult.NoError;
	}
	private void Get事業専従者の内訳(外部データ_Model_Base kessanData, 申告書B_ダイアログ事業専従者_V3_0 dialog)
	{
		// Every row is first blanked from an empty source, then filled from the statement rows. A
		// dialog older than 3.0 (dialog null) has no carry-over and keeps its rows.
		if (dialog != null && dialog.決算書から転記)
		{
			List<申告書B_ダイアログ事業専従者専従者給与内訳> list = kessanData.Get専従者給与内訳();
			foreach (申告書B_ダイアログ事業専従者専従者給与内訳 内訳 in dialog.専従者給与内訳)
			{
				this.Modify事業専従者の内訳(null, 内訳, kessanData.申告区分, dialog.初期化実施フラグ);
			}
			if (list.Count > 0)
			{
				// When the dialog has at least as many rows as the statement, rows are copied one
				// to one and any extra dialog rows stay blank from the loop above.
				if (dialog.専従者給与内訳.Count >= list.Count)
				{
					for (int i = 0; i < list.Count; i++)
					{
						this.Modify事業専従者の内訳(list[i], dialog.専従者給与内訳[i], kessanData.申告区分, dialog.初期化実施フラグ);
					}
				}
				else
				{
					this.Modify事業専従者の内訳(list[0], dialog.専従者給与内訳[0], kessanData.申告区分, dialog.初期化実施フラグ);
					if (list.Count == 1)
					{
						this.Modify事業専従者の内訳(null, dialog.専従者給与内訳[1], kessanData.申告区分, dialog.初期化実施フラグ);
					}
					else if (list.Count == 2)
					{
						this.Modify事業専従者の内訳(list[1], dialog.専従者給与内訳[1], kessanData.申告区分, dialog.初期化実施フラグ);
					}
					else
					{
						// Statement rows after the first are folded into the second dialog row: if
						// the last three of four rows have 12, 6 and 3 months, the row is named
						// with a count of 3 and gets 21 months plus their summed salaries.
						申告書B_ダイアログ事業専従者専従者給与内訳 実際の値 = new 申告書B_ダイアログ事業専従者専従者給与内訳();
						実際の値.氏名.Value = string.Format("その他{0}人", list.Count - 1);
						実際の値.続柄.Value = string.Empty;
						for (int j = 1; j < list.Count; j++)
						{
							実際の値.従事月数 = ShinkokushoBSumUpModelBase.Add(実際の値.従事月数, list[j].従事月数);
							実際の値.専従者給与額 = ShinkokushoBSumUpModelBase.Add(実際の値.専従者給与額, list[j].専従者給与額);
						}
						this.Modify事業専従者の内訳(実際の値, dialog.専従者給与内訳[1], kessanData.申告区分, dialog.初期化実施フラグ);
					}
				}
			}
			// Clearing the flag means later runs no longer blank 仕事内容, 生年月日 and 専従者給与額 before
			// copying.
			dialog.初期化実施フラグ = false;
		}
	}
	/// <summary>
	/// Copies 氏名, 続柄 and 従事月数 from src to dist, and 専従者給与額 only for 青申; a null src acts as an empty
	/// row and blanks those fields.
	/// </summary>
	private void Modify事業専従者の内訳(申告書B_ダイアログ事業専従者専従者給与内訳 src, 申告書B_ダイアログ事業専従者専従者給与内訳 dist, 申告書B申告区分 申告区分, bool 初期化実施フラグ)
	{
		if (src == null)
		{
			src = new 申告書B_ダイアログ事業専従者専従者給与内訳();
			src.氏名.Value = string.Empty;
			src.続柄.Value = string.Empty;
		}
		if (初期化実施フラグ)
		{
			dist.仕事内容 = string.Empty;
			dist.生年月日 = default(DateTime?);
			dist.専従者給与額 = default(decimal?);
			if (dist is 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0)
			{
				dist.AsV40().個人番号.Value = string.Empty;
			}
		}
		if (申告区分 == 申告書B申告区分.青申)
		{
			dist.専従者給与額 = src.専従者給与額;
		}
		dist.氏名.Value = src.氏名.Value;
		dist.続柄.Value = src.続柄.Value;
		dist.従事月数 = src.従事月数;
	}
}
}
