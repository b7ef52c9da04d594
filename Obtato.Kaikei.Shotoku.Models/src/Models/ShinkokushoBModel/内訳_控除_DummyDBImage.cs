/*
 * Fills a 申告書B_V10 with generated values from the DummyDataGenerator helpers. It covers every page
 * 1 deduction amount with its edit flag, the family-employee total on page 1, and the dialog
 * details behind the casualty loss, medical expense and family-employee entries. Numbers come from
 * DummyMaxDecimal, flags from DummyBoolean and texts from DummyMaxFullString, and every date is
 * set to today. Only existing rows are filled; no rows are added or removed.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
[Serializable]
public class 内訳_控除_DummyDBImage : DummyDataGenerator
{
	/// <summary>
	/// Overwrites the listed fields in place and leaves every other field of data as it was.
	/// </summary>
	public void Get申告書B(申告書B_V10 data)
	{
		申告書BPage1 page = data.Page1;
		page.差引金額.社会保険料控除_12 = new decimal?(base.DummyMaxDecimal(11));
		page.差引金額.小規模企業共済等掛金控除_13 = new decimal?(base.DummyMaxDecimal(11));
		page.差引金額.生命保険料控除_14_編集 = base.DummyBoolean();
		page.差引金額.生命保険料控除_14 = new decimal?(base.DummyMaxDecimal(6));
		page.差引金額.地震保険料控除_15_編集 = base.DummyBoolean();
		page.差引金額.地震保険料控除_15 = new decimal?(base.DummyMaxDecimal(5));
		page.差引金額.基礎控除_24 = new decimal?(base.DummyMaxDecimal(6));
		page.差引金額.雑損控除_10_編集 = base.DummyBoolean();
		page.差引金額.雑損控除_10 = new decimal?(base.DummyMaxDecimal(9));
		page.差引金額.医療費控除_11_編集 = base.DummyBoolean();
		page.差引金額.医療費控除_11 = new decimal?(base.DummyMaxDecimal(7));
		// 寄附金控除区分 is written through the AsV20 view of 差引金額, while the other page 1 fields are
		// written through page.差引金額 directly.
		申告書BPage1差引金額_V2_0 差引金額 = page.差引金額.AsV20();
		差引金額.寄附金控除区分 = new decimal?(base.DummyMaxDecimal(1));
		page.差引金額.寄附金控除_16_編集 = base.DummyBoolean();
		page.差引金額.寄附金控除_16 = new decimal?(base.DummyMaxDecimal(9));
		page.差引金額.合計_25 = new decimal?(base.DummyMaxDecimal(12));
		page.その他.専従者給与合計額_45 = new decimal?(base.DummyMaxDecimal(10));
		申告書B_ダイアログ dialog = data.申告書B_ダイアログ;
		dialog.雑損控除.損害情報.原因 = base.DummyMaxFullString(12);
		dialog.雑損控除.損害情報.損害月日 = new DateTime?(DateTime.Today);
		dialog.雑損控除.損害情報.種類等 = base.DummyMaxFullString(20);
		dialog.雑損控除.雑損控除額.損害金額 = new decimal?(base.DummyMaxDecimal(9));
		dialog.雑損控除.雑損控除額.補てん額 = new decimal?(base.DummyMaxDecimal(9));
		dialog.雑損控除.雑損控除額.差引損失額 = new decimal?(base.DummyMaxDecimal(10));
		dialog.雑損控除.雑損控除額.所得金額合計 = new decimal?(base.DummyMaxDecimal(10));
		dialog.雑損控除.雑損控除額.計算処理_01 = new decimal?(base.DummyMaxDecimal(10));
		dialog.雑損控除.雑損控除額.計算処理_02 = new decimal?(base.DummyMaxDecimal(10));
		dialog.雑損控除.雑損控除額.災害関連支出額 = new decimal?(base.DummyMaxDecimal(9));
		dialog.雑損控除.雑損控除額.計算処理_03 = new decimal?(base.DummyMaxDecimal(10));
		dialog.雑損控除.雑損控除額.雑損控除額 = new decimal?(base.DummyMaxDecimal(10));
		dialog.医療費控除.支払済医療費 = new decimal?(base.DummyMaxDecimal(9));
		dialog.医療費控除.補てん額 = new decimal?(base.DummyMaxDecimal(9));
		dialog.医療費控除.計算処理_01 = new decimal?(base.DummyMaxDecimal(10));
		dialog.医療費控除.所得金額合計 = new decimal?(base.DummyMaxDecimal(10));
		dialog.医療費控除.計算処理_02 = new decimal?(base.DummyMaxDecimal(10));
		dialog.医療費控除.計算処理_03 = new decimal?(base.DummyMaxDecimal(10));
		dialog.医療費控除.医療費控除額 = new decimal?(base.DummyMaxDecimal(10));
		// With an empty 専従者給与内訳 list the loop body never runs, so neither the row fields nor
		// 専従者給与_計 are set; otherwise 専従者給与_計 is rewritten on every pass.
		for (int i = 0; i < dialog.事業専従者.専従者給与内訳.Count; i++)
		{
			dialog.事業専従者.専従者給与内訳[i].氏名.Value = base.DummyMaxFullString(20);
			dialog.事業専従者.専従者給与内訳[i].生年月日 = new DateTime?(DateTime.Today);
			dialog.事業専従者.専従者給与内訳[i].続柄.Value = base.DummyMaxFullString(6);
			dialog.事業専従者.専従者給与内訳[i].従事月数 = new decimal?(base.DummyMaxDecimal(4));
			dialog.事業専従者.専従者給与内訳[i].仕事内容 = base.DummyMaxFullString(20);
			dialog.事業専従者.専従者給与内訳[i].専従者給与額 = new decimal?(base.DummyMaxDecimal(9));
			dialog.事業専従者.専従者給与_計 = new decimal?(base.DummyMaxDecimal(10));
		}
	}
}
}
