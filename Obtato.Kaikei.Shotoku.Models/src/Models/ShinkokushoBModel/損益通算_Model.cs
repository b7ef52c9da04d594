/*
 * Runs the loss-offset (損益通算) calculation as a fixed sequence of sub-models over one 申告書B_V2_0. It
 * also provides a dummy model that fills the loss-offset statement and the related page-one income
 * fields with generated values. 損益通算_Model owns the list of sub-models, and its SumUp runs each
 * one in turn on the same data. The dummy model implements IShinkokushoBSumUpModel directly, so it
 * can be used wherever a sum-up model is expected.
 */
using Obtato.Kaikei.Shotoku.Data;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 所得金額の合計額に対する金額を算出します。
	/// </summary>
	/// <remarks>このモデルではApplyValue()を使用できません。もし意図的に使用する場合は、同一プロパティに対して自動的に
	/// Summupしないように注意してください。</remarks>
	public class 損益通算_Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// The list is built once in the constructor, and because it is protected, derived types
		/// can replace or extend the sequence.
		/// </summary>
		protected List<IShinkokushoBSumUpModel> _sumUpSubModels = null;

		public 損益通算_Model()
		{
			// List order is run order: the 第四表 loss or income computation and the three transfers
			// come first, then the offset calculation, and the step that fetches its result comes
			// last.
			_sumUpSubModels = new List<IShinkokushoBSumUpModel> {	
                        new 損失額又は所得金額計算_第四表_Model(),
                        new 分離課税の譲渡所得金額の計算SBからの転記_第四表1_Model(),
                        new 退職所得金額の計算SBからの転記_第四表1_Model(),
                        new 山林所得金額の計算SBからの転記_第四表1_Model(),
                        new 損益の通算計算_第四表_Model(),
						new 損益の通算結果の取得_第四表_Model()
                    };
		}

		public override SumupResult SumUp(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// All sub-models work on the same data object, so each one sees what earlier ones
			// wrote; their SumupResult values are not checked, and NoError is returned regardless.
			foreach (var submodel in _sumUpSubModels)
			{
				submodel.SumUp(data, kessanData);
			}

			return SumupResult.NoError;
		}
	}

	/// <summary>
	/// 損益通算_DummyModel
	/// </summary>
	public class 損益通算DummyModel : DummyDataGenerator, IShinkokushoBSumUpModel
	{
		/// <summary>
		/// SumUp
		/// </summary>
		/// <param name="data"></param>
		/// <param name="kessanData"></param>
		/// <returns></returns>
		public ShinkokushoBSumUpModelBase.SumupResult SumUp(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// 所得金額の計算
			var page1 = data.Page1;

			// Values are written regardless of the input data, and kessanData is unused. Each
			// before/after-offset pair is generated independently, so the pairs need not agree
			// with each other.
			page1.収入金額等.総合譲渡_短期_ケ_通算前 = DummyMaxDecimal(11);
			page1.収入金額等.総合譲渡_短期_ケ = DummyMaxDecimal(11);
			page1.収入金額等.総合譲渡_長期_コ_通算前 = DummyMaxDecimal(11);
			page1.収入金額等.総合譲渡_長期_コ = DummyMaxDecimal(11);
			page1.収入金額等.一時_サ_通算前 = DummyMaxDecimal(10);
			page1.収入金額等.一時_サ = DummyMaxDecimal(10);
			page1.所得金額.総合譲渡_一時_08_編集 = DummyBoolean();
			page1.所得金額.総合譲渡_一時_08 = DummyMaxDecimal(11);
			page1.所得金額.本年中の所得金額 = DummyMaxDecimal(10);
			page1.所得金額.合計_09_編集 = DummyBoolean();
			page1.所得金額.合計_09 = DummyMaxDecimal(12);
			data.損益の通算の計算書.氏名.Value = DummyMaxFullString(20);
			data.損益の通算の計算書.経常所得.経常所得 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.差引金額.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.通算後.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.特別控除額.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.差引金額.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.通算後.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.特別控除額.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.通算後.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.特別控除額.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.譲渡等通算後.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.譲渡等通算後.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.譲渡等.譲渡等通算後.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.通算前.経常所得 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.通算前.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.通算前.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.通算前.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第1次.経常所得 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第1次.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第1次.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第1次.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第2次.経常所得 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第2次.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第2次.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第2次.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第3次.経常所得 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第3次.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第3次.長期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.第3次.一時 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.所得金額.経常所得 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.所得金額.短期_総合 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.所得金額.計算処理_01 = DummyMaxDecimal(12);
			data.損益の通算の計算書.損益通算.所得金額.合計額 = DummyMaxDecimal(12);
			// The difference flags are generated separately from the amounts they describe.
			page1.収入金額等.総合譲渡_短期_ケ_通算前後の差額 = DummyBoolean();
			page1.収入金額等.総合譲渡_長期_コ_通算前後の差額 = DummyBoolean();
			page1.収入金額等.一時_サ_通算前後の差額 = DummyBoolean();
			// Whether loss offset is needed is also random, so code that reads this flag sees
			// either case.
			data.損益の通算の計算書.損益通算の要不要 = DummyBoolean();

			// The dummy always reports NoError.
			return ShinkokushoBSumUpModelBase.SumupResult.NoError;
		}
	}
}
