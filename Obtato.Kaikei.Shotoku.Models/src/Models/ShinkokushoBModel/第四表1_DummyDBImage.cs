/*
 * Fills fourth table page 1 with placeholder values, using the DummyDataGenerator helpers
 * DummyMaxFullString, DummyMaxString and DummyMaxDecimal with a size argument for each field.
 * Fields of the base page type are set first, unconditionally. Three separate type tests then set
 * fields declared on the V4_0, V9 and V11 page types. Every lower display string gets a fixed
 * literal instead of a generated value.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// Allows the runtime's formatter-based serialization of instances; the attribute is not
	/// inherited, so derived classes need their own.
	/// </summary>
	[Serializable]
	public class 第四表1_DummyDBImage
		: DummyDataGenerator
	{
		/// <summary>
		/// 申告書Bの第四表1にダミーデータを設定する
		/// </summary>
		/// <param name="data">申告書Bデータ全体</param>
		public void Get申告書B(申告書B_V2_0 data)
		{
			// Every assignment below goes to this one page object, and the method returns nothing.
			申告書BShinkoku4Page1 shinkouPage1 = data.Shinkoku4Page1;
			// These enum values come from casting raw integers, which compiles even when no named
			// member has that number.
			shinkouPage1.納税地.種別 = (申告書BPage1納税地種別)2;
			shinkouPage1.納税地.事務所所在地_上段.Value = DummyMaxFullString(30);
			shinkouPage1.納税地.事務所所在地_下段.Value = DummyMaxFullString(30);

			// Size arguments differ by field: 2 for 年分, 6 for B_一時_D特別控除額, 10 for most amounts,
			// and 13 to 15 in the E and F sections.
			shinkouPage1.年分 = DummyMaxDecimal(2);
			// 確定 is a fixed literal, the same value the second-page settings model writes.
			shinkouPage1.確定申請書 = "確定";
			shinkouPage1.フリガナ.Value = DummyMaxString(20);
			shinkouPage1.氏名.Value = DummyMaxFullString(20);
			shinkouPage1.事業主番号 = DummyMaxString(8);
			shinkouPage1.A_経常所得 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_区分 = (申告書BShinkoku4Page1B_譲渡_短期_分離_区分)3;
			shinkouPage1.B_譲渡_短期_分離_所得の生ずる場所.Value = DummyMaxFullString(40);
			shinkouPage1.B_譲渡_短期_分離_A収入金額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_B必要経費等 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_C差引金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_C差引金額下段 = DummyMaxDecimal(10);
			// String.Format yields the literal (△999,999,999), and every lower display string in
			// this method uses that same text.
			shinkouPage1.B_譲渡_短期_分離_C差引金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_短期_分離_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_C差引金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_C差引金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_C差引金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_短期_総合_D特別控除額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_E損失額又は所得金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_E損失額又は所得金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_分離_E損失額又は所得金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_長期_分離_区分 = (申告書BShinkoku4Page1B_譲渡_長期_分離_区分)5;
			shinkouPage1.B_譲渡_長期_分離_所得の生ずる場所.Value = DummyMaxFullString(40);
			shinkouPage1.B_譲渡_長期_分離_A収入金額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_B必要経費等 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_C差引金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_C差引金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_C差引金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_長期_分離_E損失額又は所得金額_上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_E損失額又は所得金額_下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_E損失額又は所得金額_下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_長期_総合_C差引金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_C差引金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_C差引金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_長期_総合_D特別控除額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_E損失額又は所得金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_E損失額又は所得金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_E損失額又は所得金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_一時_C差引金額 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_D特別控除額 = DummyMaxDecimal(6);
			shinkouPage1.B_一時_E損失額又は所得金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_E損失額又は所得金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_E損失額又は所得金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			// These two C_山林 fields are the ones the 山林 transfer model fills from its board.
			shinkouPage1.C_山林_A収入金額 = DummyMaxDecimal(10);
			shinkouPage1.C_山林_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.D_退職_所得の生ずる場所.Value = DummyMaxFullString(40);
			shinkouPage1.D_退職_A収入金額 = DummyMaxDecimal(10);
			shinkouPage1.D_退職_B必要経費等 = DummyMaxDecimal(10);
			shinkouPage1.D_退職_C差引金額 = DummyMaxDecimal(10);
			// _61 and _93 are two distinct retirement E fields; the 退職 transfer model writes _61.
			shinkouPage1.D_退職_E損失額又は所得金額_61 = DummyMaxDecimal(10);
			shinkouPage1.E_株式等の譲渡_未公開分_A収入金額 = DummyMaxDecimal(13);
			shinkouPage1.E_株式等の譲渡_未公開分_E損失額又は所得金額 = DummyMaxDecimal(13);
			shinkouPage1.E_株式等の譲渡_上場分_A収入金額 = DummyMaxDecimal(14);
			shinkouPage1.E_株式等の譲渡_上場分_E損失額又は所得金額 = DummyMaxDecimal(15);
			shinkouPage1.E_上場株式等の配当_区分等 = DummyMaxFullString(6);
			shinkouPage1.E_上場株式等の配当_所得の生ずる場所.Value = DummyMaxFullString(40);
			shinkouPage1.E_上場株式等の配当_A収入金額 = DummyMaxDecimal(13);
			shinkouPage1.E_上場株式等の配当_B必要経費等 = DummyMaxDecimal(13);
			shinkouPage1.E_上場株式等の配当_C差引金額 = DummyMaxDecimal(14);
			shinkouPage1.E_上場株式等の配当_E損失額又は取得金額 = DummyMaxDecimal(13);
			shinkouPage1.F_先物取引_A収入金額 = DummyMaxDecimal(13);
			shinkouPage1.F_先物取引_E損失額又は所得金額 = DummyMaxDecimal(13);
			shinkouPage1.特例適用条文 = DummyMaxFullString(40);
			shinkouPage1.A_経常所得_A通算前 = DummyMaxDecimal(10);
			shinkouPage1.A_経常所得_B第1次 = DummyMaxDecimal(10);
			shinkouPage1.A_経常所得_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.A_経常所得_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.A_経常所得_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_A通算前 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_B第1次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_E損失額又は所得金額上段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_E損失額又は所得金額下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_E損失額又は所得金額下段_文字列 = String.Format("(△{0})", "999,999,999");
			shinkouPage1.B_譲渡_長期_分離_A通算前 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_B第1次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_分離_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_A通算前 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_B第1次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_長期_総合_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_A通算前 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_B第1次 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.B_一時_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡一時_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.C_山林_B第1次 = DummyMaxDecimal(10);
			shinkouPage1.C_山林_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.C_山林_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.タC_山林_E損失額又は所得金額 = DummyMaxDecimal(10);
			shinkouPage1.D_退職_C第2次 = DummyMaxDecimal(10);
			shinkouPage1.D_退職_D第3次 = DummyMaxDecimal(10);
			shinkouPage1.D_退職_E損失額又は所得金額_93 = DummyMaxDecimal(10);
			shinkouPage1.損失額又は所得金額の合計額 = DummyMaxDecimal(10);
			// This underscore spelling is set alongside ...E損失額又は所得金額下段 above. When a type has
			// both, GetPropInfo in the eTax lower-amount model resolves the one without the
			// underscore first.
			shinkouPage1.B_譲渡_短期_総合_E損失額又は所得金額_下段 = DummyMaxDecimal(10);
			shinkouPage1.B_譲渡_短期_総合_E損失額又は所得金額_下段_文字列 = String.Format("(△{0})", "999,999,999");

			// v4.0から追加された特定役員列（退職所得）
			if (shinkouPage1 is 申告書BShinkoku4Page1_V4_0)
			{
				// The three 特定 retirement amounts are set only when the runtime page is a V4_0
				// type, with AsV40 giving the typed view.
				申告書BShinkoku4Page1_V4_0 cast = shinkouPage1.AsV40();
				cast.D_退職_A収入金額_特定 = DummyMaxDecimal(10);
				cast.D_退職_B必要経費等_特定 = DummyMaxDecimal(10);
				cast.D_退職_C差引金額_特定 = DummyMaxDecimal(10);
			}

			// This test is independent of the V4_0 block, so a page that matches several types
			// gets every applicable block.
			if (shinkouPage1 is 申告書BShinkoku4Page1_V9)
			{
				申告書BShinkoku4Page1_V9 cast = shinkouPage1.AsV9();
				cast.分離課税_特別控除額の合計額 = DummyMaxDecimal(10);
				cast.上場株式等_源泉徴収税額の合計額 = DummyMaxDecimal(13);

				// The display-check flag is set to false rather than filled like the amount beside
				// it.
				cast.上場株式等_源泉徴収税額の合計額_編集チェック_表示チェック = false;
			}

			if (shinkouPage1 is 申告書BShinkoku4Page1_V11)
			{
				// Adds the 短期 retirement amounts and the 短期 and 特定 places, which the 退職 transfer
				// model also writes on this type.
				申告書BShinkoku4Page1_V11 cast = shinkouPage1.AsV110();
				cast.D_退職_所得の生ずる場所_短期 = DummyMaxFullString(40);
				cast.D_退職_所得の生ずる場所_特定 = DummyMaxFullString(40);
				cast.D_退職_A収入金額_短期 = DummyMaxDecimal(10);
				cast.D_退職_B必要経費等_短期 = DummyMaxDecimal(10);
				cast.D_退職_C差引金額_短期 = DummyMaxDecimal(10);
			}
		}
	}
}
