using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 特別所得税の額の計算を行います。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 復興特別所得税額Model : ShinkokushoBSumUpModelBase
	{
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// The AsV130 view holds both the base 再々差引所得税額 and the target 復興特別所得税額, so the read
			// and the write both go through it.
			var page1 = data.Page1.税金の計算.AsV130();

			// The surtax is 2.1% of the final income tax; for example 123,456 × 0.021 = 2,592.576
			// before rounding.
			decimal? val = (Amount)page1.再々差引所得税額 * (Amount)(decimal?)0.021m;
			// RoundDown with unit 1m drops the part below that unit before the value is stored.
			val = RoundDown(val, 1m);
			page1.復興特別所得税額 = val;
			return SumupResult.NoError;
		}
	}

	/// <summary>
	/// 所得税及び復興特別所得税の額の計算を行います。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 所得税及び復興特別所得税の額Model : ShinkokushoBSumUpModelBase
	{
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var page1 = data.Page1.税金の計算.AsV130();

			// This reads the 復興特別所得税額 written by 復興特別所得税額Model, so the sum is current only after
			// that model has run.
			decimal? val = Add(page1.再々差引所得税額, page1.復興特別所得税額);
			page1.所得税及び復興特別所得税の額 = val;
			return SumupResult.NoError;
		}
	}

	/// <summary>
	/// 源泉徴収税額の額の計算を行います。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 源泉徴収税額Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// Adds 源泉徴収税額 over every entry of data.Shotoku.明細, starting from null, so with no entries
		/// the total stays null rather than 0.
		/// </summary>
		decimal? 合計(申告書B_V2_0 data)
		{
			decimal? result = null;
			foreach (var item in data.Shotoku.明細)
			{
				result = Add(result, item.源泉徴収税額);
			}
			return result;
		}

		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// Field 39 is replaced on every run by the detail total; the 所得内訳 dialog total is not
			// read here.
			data.Page1.税金の計算.源泉徴収税額_39 = 合計(data);

			return SumupResult.NoError;
		}
	}

	/// <summary>
	/// 申告納税額等の計算を行います。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 申告納税額Model : ShinkokushoBSumUpModelBase
	{
		public override SumupResult SumUp(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// The AsV40 view supplies 外国税額控除_金額 and the combined tax, and a missing 令和6年分特別税額控除_金額
			// counts as 0.
			var page1 = data.Page1.税金の計算.AsV40();
			var 外国税額控除 = data.AsV130().外国税額控除等の金額;
			var 定額減税 = data.Page1.税金の計算.AsV130().令和6年分特別税額控除_金額 ?? 0;

			decimal? val;
			// With a positive 定額減税 and an entered foreign credit, the tax is rebuilt from the
			// 外国税額控除等の金額 breakdown with the reduction applied, and only withholding is subtracted
			// afterwards.
			if ((定額減税 > 0) && (page1.外国税額控除_金額.HasValue)) {
				val = Sub(Calc外国税額控除等税額(外国税額控除, 定額減税), data.Page1.税金の計算.源泉徴収税額_39);
			} else {
				// Otherwise the calculation starts from the initial value that 申告書B_第一表_Model
				// returns for argument 0, adds the combined tax, then subtracts the foreign credit
				// and withholding.
				val = 申告書B_第一表_Model.税額計算の初期値を設定(data.Page1, 0);
				val = Add(val, page1.所得税及び復興特別所得税の額);
				val = Sub(val, page1.外国税額控除_金額);
				val = Sub(val, data.Page1.税金の計算.源泉徴収税額_39);
			}

			// RoundDown100 is applied only to a positive result, so zero and negative (refund)
			// amounts keep their exact yen.
			Amount result = (Amount)val;
			if (result.IsPlus) {
				result.RoundDown100();
			}
			data.Page1.税金の計算.申告納税額_40 = (decimal?)result;

			return SumupResult.NoError;
		}

		/// <summary>
		/// Any 種別 other than 外国税額控除 goes to the 分配時調整 formula.
		/// </summary>
		decimal Calc外国税額控除等税額(外国税額控除等の金額 外国税額控除等, decimal 定額減税)
		{
			if (外国税額控除等.種別 == 外国税額控除等種別.外国税額控除)
			{
				return Calc外国税額控除等税額_外国税額控除(外国税額控除等, 定額減税);
			}
			else
			{
				return Calc外国税額控除等税額_分配時調整(外国税額控除等, 定額減税);
			}
		}

		decimal Calc外国税額控除等税額_外国税額控除(外国税額控除等の金額 外国税額控除等, decimal 定額減税)
		{
			// Example: 所得税_1 500,000 − (所得税_14 20,000 + 所得税_16又は17 0) = 480,000.
			var giji所得税額 = (外国税額控除等.所得税_1 ?? 0) - ((外国税額控除等.所得税_14 ?? 0) + (外国税額控除等.所得税_16又は17 ?? 0));
			// 定額減税 is taken off only a non-negative amount, floored at 0: 480,000 − 30,000 =
			// 450,000; a negative amount such as −5,000 passes through unchanged.
			var temp所得税 = giji所得税額 >= 0 ? Math.Max((giji所得税額 - 定額減税), 0) : giji所得税額;
			var gijiFukkou所得税額 = (外国税額控除等.復興特別所得税_2 ?? 0) - (外国税額控除等.復興特別所得税_15 ?? 0);
			// Continuing the example, 復興特別所得税_2 10,080 − 復興特別所得税_15 420 = 9,660, giving 459,660.
			return temp所得税 + gijiFukkou所得税額;
		}

		decimal Calc外国税額控除等税額_分配時調整(外国税額控除等の金額 外国税額控除等, decimal 定額減税)
		{
			// Example: 所得税_7 40,000 less 定額減税 50,000 is floored to 0, and 復興特別所得税_9 is then added
			// unreduced.
			var temp所得税 = Math.Max(((外国税額控除等.所得税_7 ?? 0) - 定額減税), 0);
			var tempFukkou所得税 = 外国税額控除等.復興特別所得税_9 ?? 0;
			return temp所得税 + tempFukkou所得税;
		}
	}

	/// <summary>
	/// 第3期分の税額の
	/// </summary>
	public class 第3期分の税額Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 納める税金
		/// </summary>
		/// <param name="data"></param>
		void 納める税金(申告書B_V2_0 data)
		{
			// Example: 申告納税額 150,000 less 予定納税額 200,000 gives −50,000, which is cleared to null
			// below.
			Amount val = (Amount)Sub(data.Page1.税金の計算.申告納税額_40, data.Page1.税金の計算.予定納税額_41);
			if (val.IsPlus)
			{
				val.RoundDown100();
			}
			// A zero difference is neither plus nor minus, so it is stored as 0, not null.
			if (val.IsMinus)
			{
				val = (Amount)(decimal?)null;
			}
			data.Page1.税金の計算.第3期分の税額_納める税金_42 = (decimal?)val;
		}


		/// <summary>
		/// 還付される税金
		/// </summary>
		/// <param name="data"></param>
		void 還付される税金(申告書B_V2_0 data)
		{
			// The reverse difference keeps only a positive refund; the example above gives 50,000
			// here while field 42 is null.
			Amount val = (Amount)Sub(data.Page1.税金の計算.予定納税額_41, data.Page1.税金の計算.申告納税額_40);
			if (!val.IsPlus)
			{
				val = (Amount)(decimal?)null;
			}
			data.Page1.税金の計算.第3期分の税額_還付される税金_43 = (decimal?)val;
		}

		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// Both results come from the same fields 40 and 41, so at most one of 42 and 43 ends
			// up positive.
			納める税金(data);
			還付される税金(data);


			return SumupResult.NoError;
		}
	}

	/// <summary>
	/// 延納の届出の計算を行います。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 延納の届出Model : ShinkokushoBSumUpModelBase
	{
		#region 延納届出額の上限
		/// <summary>
		/// 延納届出額の上限に対する金額計算を行います
		/// </summary>
		void 延納届出額の上限(申告書B_V2_0 data)
		{ 
			// The dialog object is shared with SumUp, which fills 税額 before this runs.
			var calcDialog = data.申告書B_ダイアログ.延納届出;

			decimal? result = null;

			// Example: 税額 2,345,678 halves to 1,172,839 and is cut to 1,172,000; without 税額 the
			// limit is cleared to null.
			if (calcDialog.税額.HasValue)
			{
				// 計算式
				Amount resultAmount = (Amount)calcDialog.税額 / (Amount)(decimal?)2m;

				// 端数処理(1000未満切り捨て)
				resultAmount.RoundDown1000();

				// 退避
				result = (decimal?)resultAmount;
			}
			calcDialog.延納届出上限額 = result;
		}
		#endregion

		#region 納付金額
		/// <summary>
		/// 納付金額に対する金額計算を行います
		/// </summary>
		void 納付金額(申告書B_V2_0 data)
		{
			var calcDialog = data.申告書B_ダイアログ.延納届出;

			decimal? result = null;

			// 期限内納付額 is set only when the control flag is true and a 延納届出額 exists; otherwise it is
			// cleared to null.
			if (calcDialog.延納届出額_制御 == true)
			{
				if (calcDialog.延納届出額.HasValue)
				{
					Amount resultAmount1 = (Amount)calcDialog.税額;
					Amount resultAmount2 = (Amount)calcDialog.延納届出額;

					Amount resultAmount = resultAmount1 - resultAmount2;

					// A request above 税額 yields 0, not a negative amount: 税額 100,000 with 延納届出額
					// 120,000 gives 0.
					resultAmount.SetZeroIfMinus();

					// 退避
					result = (decimal?)resultAmount;
				}
				
			}
			
			calcDialog.期限内納付額 = result;
		}
		#endregion

		#region SumUp/ApplyValue
		/// <summary>
		/// 内部向け計算処理
		/// </summary>
		/// <param name="data">申告書Bの情報の詰まったDTO</param>
		/// <param name="kessanData">外部から取得した値（決算書など）を含んだDTO</param>
		/// <returns>計算結果の成否を返す</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// 税額 must be copied before 延納届出額の上限 and 納付金額 run, because both read it.
			data.申告書B_ダイアログ.延納届出.税額 = data.Page1.税金の計算.第3期分の税額_納める税金_42;

			Amount resultAmount3 = (Amount)data.Page1.税金の計算.第3期分の税額_還付される税金_43;

			// The control flag is true exactly when the refund field 43 counts as zero.
			if (resultAmount3.IsZero)
			{
				data.申告書B_ダイアログ.延納届出.延納届出額_制御 = true;
			}
			else
			{
				data.申告書B_ダイアログ.延納届出.延納届出額_制御 = false;
			}

			// 延納届出額の端数処理　1000円未満切り捨て
			if(data.申告書B_ダイアログ.延納届出.延納届出額.HasValue)
			{
				// The request is rounded here, before 納付金額 runs, so the amount payable by the
				// deadline uses the rounded figure.
				Amount resultAmount4 = (Amount)data.申告書B_ダイアログ.延納届出.延納届出額;
				resultAmount4.RoundDown1000();
				data.申告書B_ダイアログ.延納届出.延納届出額 = (decimal?)resultAmount4;
			}


			// 延納届出額の上限に対する金額計算を行います
			延納届出額の上限(data);

			// 納付金額に対する金額計算を行います
			納付金額(data);

			decimal?
				期限内納付金額_52,
				延納届出額_53;

			期限内納付金額_52 = null;
			延納届出額_53 = null;

			// Form fields 52 and 53 are filled only in the zero-refund case; otherwise both are
			// cleared to null even when the dialog holds values.
			if (resultAmount3.IsZero)
			{
				期限内納付金額_52 = data.申告書B_ダイアログ.延納届出.期限内納付額;
				延納届出額_53 = data.申告書B_ダイアログ.延納届出.延納届出額;
			}

			data.Page1.延納の届出.期限内納付金額_52 = 期限内納付金額_52;
			data.Page1.延納の届出.延納届出額_53 = 延納届出額_53;
			return SumupResult.NoError;
		}
		#endregion

	}

	/// <summary>
	/// 配当に関する住民税の特例の計算を行います。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 配当に関する住民税の特例Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// The calculation runs exactly when 少額配当等 has a value; 配当所得金額 alone does not trigger it.
		/// </summary>
		bool IsNeedCalc(申告書B_ダイアログ特例の計算 dialog)
		{
			if (dialog.少額配当等.HasValue)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 住民税の特例
		/// </summary>
		/// <param name="data">申告書Bの情報の詰まったDTO</param>
		void 住民税の特例(申告書B_V2_0 data)
		{
			var calcDialog = data.申告書B_ダイアログ.特例の計算;

			decimal? result = null;
		
			if (IsNeedCalc(calcDialog))
			{
				Amount resultAmount1 = (Amount)calcDialog.配当所得金額;
				Amount resultAmount2 = (Amount)calcDialog.少額配当等;

				// Example: 配当所得金額 300,000 + 少額配当等 50,000 = 350,000.
				result = (decimal?)(resultAmount1 + resultAmount2);
			}

			calcDialog.特例 = result;
		}

		#region SumUp/ApplyValue
		/// <summary>
		/// 内部向け計算処理
		/// </summary>
		/// <param name="data">申告書Bの情報の詰まったDTO</param>
		/// <param name="kessanData">外部から取得した値（決算書など）を含んだDTO</param>
		/// <returns>計算結果の成否を返す</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// 計算用データに申告書情報を追加する
			data.申告書B_ダイアログ.特例の計算.配当所得金額 = data.Page1.所得金額.配当_05;

			// 配当所得金額 was refreshed from 配当_05 just above, so the sum uses the current page value.
			住民税の特例(data);

			// A null 特例, meaning no 少額配当等, clears the page-two field as well.
			data.Page2Main.住民税_配当に関する住民税の特例 = data.申告書B_ダイアログ.特例の計算.特例;

			return SumupResult.NoError;
		}
		#endregion
	}

	/// <summary>
	/// 内訳_税金_DummyDBImage
	/// </summary>
	[Serializable]
	public class 内訳_税金_DummyDBImage : DummyDataGenerator
	{
		/// <summary>
		/// Get申告書B
		/// </summary>
		/// <param name="data"></param>
		public void Get申告書B(申告書B data)
		{
			// Fields are filled with generator values only; no calculation runs, so the values do
			// not satisfy the formulas of the models above.
			var page1 = data.Page1;

			// 税金の計算
			page1.税金の計算.課税対象所得金額_26 = DummyMaxDecimal(12);
			page1.税金の計算.課税対象所得金額_26_編集 = DummyBoolean();
			page1.税金の計算.上の26に対する租税_27 = DummyMaxDecimal(12);
			page1.税金の計算.上の26に対する租税_27_編集 = DummyBoolean();
			page1.税金の計算.配当控除_28 = DummyMaxDecimal(9);
			page1.税金の計算.配当控除_28_編集 = DummyBoolean();
			data.Page1.税金の計算.電子証明書等特別控除_35 = DummyMaxDecimal(9);
			page1.税金の計算.差引所得税額_36 = DummyMaxDecimal(12);
			data.Page1.税金の計算.災害減免額_外国税額控除_金額 = DummyMaxDecimal(12);
			// These two use flags are fixed rather than generated.
			data.Page1.税金の計算.災害減免額_使用 = true;
			data.Page1.税金の計算.外国税額控除_使用 = false;
			data.Page1.税金の計算.源泉徴収税額_39 = DummyMaxDecimal(14);
			data.Page1.税金の計算.申告納税額_40 = DummyMaxDecimal(12);

			// 第３期分の税額
			data.Page1.税金の計算.第3期分の税額_納める税金_42 = DummyMaxDecimal(12);
			data.Page1.税金の計算.第3期分の税額_還付される税金_43 = DummyMaxDecimal(12);

			// 延納の届出
			data.Page1.延納の届出.期限内納付金額_52 = DummyMaxDecimal(12);
			data.Page1.延納の届出.延納届出額_53 = DummyMaxDecimal(12);

			// 配当に関する住民税の特例
			data.Page2Main.住民税_配当に関する住民税の特例 = DummyMaxDecimal(10);

			// ダイアログ情報
			var dialog = data.申告書B_ダイアログ;

			dialog.災害減免額等.災害減免額_チェック = DummyBoolean();
			dialog.災害減免額等.災害減免額_金額 = DummyMaxDecimal(12);
			dialog.災害減免額等.外国税額控除_チェック = DummyBoolean();
			dialog.災害減免額等.外国税額控除_金額 = DummyMaxDecimal(9);
			dialog.災害減免額等.合計 = DummyMaxDecimal(13);

			// 所得内訳
			for (var i = 0; i < dialog.所得内訳.所得内訳.Count; i++)
			{
				// The loop fills only entries that already exist and adds none.
				dialog.所得内訳.所得内訳[i].種類 = DummyMaxFullString(10);
				dialog.所得内訳.所得内訳[i].場所又は氏名.Value = DummyMaxFullString(30);
				dialog.所得内訳.所得内訳[i].収入金額 = DummyMaxDecimal(9);
				dialog.所得内訳.所得内訳[i].源泉徴収税額 = DummyMaxDecimal(9);
			}
			dialog.所得内訳.源泉徴収税額_計 = DummyMaxDecimal(10);

			// 延納の届出
			dialog.延納届出.税額 = DummyMaxDecimal(13);
			dialog.延納届出.延納届出額 = DummyMaxDecimal(12);
			dialog.延納届出.延納届出上限額 = DummyMaxDecimal(12);
			dialog.延納届出.期限内納付額 = DummyMaxDecimal(13);

			// 特例の計算
			dialog.特例の計算.配当所得金額 = DummyMaxDecimal(9);
			dialog.特例の計算.少額配当等 = DummyMaxDecimal(9);
			dialog.特例の計算.特例 = DummyMaxDecimal(10);

			// 外国税額控除
			var output = new 外国税額控除等の金額();
			data.AsV130().外国税額控除等の金額 = output;
			output.種別 = 外国税額控除等種別.外国税額控除;
			output.区分 = DummyMaxDecimal(1);
			output.外国税額控除等 = DummyMaxDecimal(9);
			output.所得税_1 = DummyMaxDecimal(9);
			output.所得税_14 = DummyMaxDecimal(9);
			output.所得税_16又は17 = DummyMaxDecimal(9);
			output.所得税_7 = DummyMaxDecimal(9);
			output.復興特別所得税_2 = DummyMaxDecimal(9);
			output.復興特別所得税_15 = DummyMaxDecimal(9);
			output.復興特別所得税_9 = DummyMaxDecimal(9);
		}
	}
}
