/*
 * Fills the stock-transfer fields on page 1 of form 4 from the transfer calculation statement
 * pages and the return's supplementary schedule. Two form-selection flags from kessanData decide
 * which sources are used. Each EditShowProperty is built from p41 and a property name, with a
 * ShowCheck flag and a Value lambda. The two helper methods handle the fields whose source depends
 * on more than one condition.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 株式等に係わる譲渡所得等の金額の計算明細書からの転記_第四表1_Model : ShinkokushoBSumUpModelBase
	{
		// 課税総所得金額等の計算書(第四表)の入力データを出力します。
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// 第四表。
			var p41 = data.Shinkoku4Page1.AsV90();
			// 譲渡所得(分離課税用)。
			var jp1 = data.JotoPage1.AsV20();
			// 源泉徴収税額の合計額。
			var jp2 = data.JotoPage2.AsV20();
			var fp1 = data.FuhyoPage1.AsV20();
			// 株式等に係わる譲渡所得等の金額の計算明細書。
			// 更正事項１６で作成チェックが付いている場合、
			// 確定事項　１５で作成チェックが付き、
			// 作成日の下段の計算明細書リストに表示がついている場合
			bool 計算明細書あり = kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書;
			// 確定申告書付表
			// 更正事項１６で作成チェックが付いている場合、
			// 確定事項　１５で作成チェックが付き、
			// 作成日の下段の計算明細書リストに表示がついている場合
			bool 確定申請書付表あり = kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用;
			
			new EditShowProperty<decimal?>(p41, "E_株式等の譲渡_未公開分_A収入金額")
																{
																	ShowCheck = 計算明細書あり,
																	Value = () => jp1.収入金額_小計_未公開分_本書き
																};
			new EditShowProperty<decimal?>(p41, "E_株式等の譲渡_未公開分_E損失額又は所得金額")
																{
																	ShowCheck = 計算明細書あり,
																	Value = () => jp1.所得金額_未公開分_本書き
																};
			new EditShowProperty<decimal?>(p41, "E_株式等の譲渡_上場分_A収入金額")
																{
																	ShowCheck = 計算明細書あり,
																	Value = () => jp1.収入金額_小計_上場分_本書き
																};

			SumUp_E_株式等の譲渡_上場分_E損失額又は所得金額(p41, jp1, fp1, 計算明細書あり, 確定申請書付表あり);

			SumUp_上場株式等_源泉徴収税額の合計額(p41, jp2, 計算明細書あり);

			return SumupResult.NoError;
		}

		private void SumUp_E_株式等の譲渡_上場分_E損失額又は所得金額(申告書BShinkoku4Page1_V9 p41
																	, 申告書BJotoPage1_V2_0 jp1
																	, 申告書BFuhyoPage1_V2_0 fp1
																	, bool 計算明細書あり, bool 確定申告書付表あり)
		{
			var prop = new EditShowProperty<decimal?>(p41, "E_株式等の譲渡_上場分_E損失額又は所得金額");

			// The statement's listed-share income is used only when the statement is selected and
			// the amount is not negative. A null amount also takes this branch, because a lifted
			// comparison with null is false and the negation makes it true. A negative amount
			// falls through to the supplementary schedule.
			if (計算明細書あり && !(jp1.所得金額_上場分_本書き < 0))
			{
				// 株式等に係る譲渡所得等の金額の計算明細書あり。
				// 上場分：譲渡所得の金額の内訳書（確定申告書付表兼計算明細書）の１４の金額を転記します。
				prop.ShowCheck = true;
				prop.Value = () => jp1.所得金額_上場分_本書き;
			}
			else if (確定申告書付表あり)
			{
				// 確定申請書付表あり。
				// 本年分の損益通算後の上場株式等に係る譲渡損失の金額
				prop.ShowCheck = true;
				prop.Value = () =>
				{
					var val = ((申告書BFuhyoPage1)fp1).本年分の損益通算後の上場株式等に係る譲渡損失の金額;
					if (val == null) return val;
					// The loss is negated so that it goes into the income-or-loss field as a
					// negative figure; for example, 150000 becomes -150000.
					return -val ?? 0;
				};
			}
			else
			{
				// With neither source available, ShowCheck is false and no Value lambda is
				// assigned.
				prop.ShowCheck = false;
			}
		}

		private void SumUp_上場株式等_源泉徴収税額の合計額(申告書BShinkoku4Page1_V9 p41, 申告書BJotoPage2_V2_0 jp2, bool 計算明細書あり)
		{
			var prop = new EditShowProperty<decimal?>(p41, "上場株式等_源泉徴収税額の合計額");

			// Only the statement flag matters here; the supplementary schedule plays no part in
			// the withholding total.
			if (計算明細書あり)
			{
				prop.ShowCheck = true;
				prop.Value = () => ((申告書BJotoPage2)jp2).源泉徴収税額_合計;
			}
			else
			{
				prop.ShowCheck = false;
			}
		}
	}
}
