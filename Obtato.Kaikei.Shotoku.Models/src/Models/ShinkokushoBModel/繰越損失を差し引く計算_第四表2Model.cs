/*
 * Fills the second page of table four for a return from the statement year and the amounts already
 * on that page. Three rows get year labels: row A gets the statement year minus 3, row B minus 2
 * and row C minus 1. The blue and white label fields copy their row's year. Rows B and C then get
 * each carry-forward amount from the base class's Sub, taking this year's amount from the amount
 * up to last year.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 第四表2の計算処理のクラスです。
	/// </summary>
	public class 繰越損失を差し引く計算_第四表2Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 集計を行います。
		/// </summary>
		/// <param name="data">集計を行う帳票データが含まれるデータ</param>
		/// <param name="kessanData">決算書のデータ</param>
		/// <returns>集計の処理結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
            // Results are written straight onto this page of data, so callers see them through
            // data and not through the return value.
            var page42 = data.Shinkoku4Page2;

            //【決算書】年度からの転記

            page42.A_3年前 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 3);
            // The blue and white return year labels both copy the same year.
            page42.A_が青色の場合 = page42.A_3年前;
            page42.A_が白色の場合 = page42.A_3年前;

            // Row A gets year labels only; no amounts are calculated for it in this method. For
            // row B, a statement year of 2023 passes 2021 to the converter.
            page42.B_2年前 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 2);
            page42.B_青色の場合 = page42.B_2年前;
            page42.B_白色の場合 = page42.B_2年前;

            // Each carry-forward amount is the amount up to last year minus the amount used this
            // year.
            page42.B_純損失_青色_山林以外_C翌年分以降 = Sub(page42.B_純損失_青色_山林以外_A前年分まで, page42.B_純損失_青色_山林以外_B本年分);
            page42.B_純損失_青色_山林_C翌年分以降 = Sub(page42.B_純損失_青色_山林_A前年分まで, page42.B_純損失_青色_山林_B本年分);
            page42.B_純損失_白色_変動所得の損失_C翌年分以降 = Sub(page42.B_純損失_白色_変動所得の損失_A前年分まで, page42.B_純損失_白色_変動所得の損失_B本年分);
            page42.B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = Sub(page42.B_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで, page42.B_純損失_白色_被災事業用資産の損失_山林以外_B本年分);
            page42.B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = Sub(page42.B_純損失_白色_被災事業用資産の損失_山林_A前年分まで, page42.B_純損失_白色_被災事業用資産の損失_山林_B本年分);
            page42.B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = Sub(page42.B_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで, page42.B_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分);
            page42.B_雑損失_C翌年分以降 = Sub(page42.B_雑損失_A前年分まで, page42.B_雑損失_B本年分);

            // This row is the previous year, so a statement year of 2023 gives 2022.
            page42.C_前年 = DateUtility.SeirekiNendoToNenbun(kessanData.年度 - 1);
            page42.C_が青色の場合 = page42.C_前年;
            page42.C_が白色の場合 = page42.C_前年;

            // Row C repeats the row B subtractions field for field, so adding a loss category
            // means adding a line to both rows.
            page42.C_純損失_青色_山林以外_C翌年分以降 = Sub(page42.C_純損失_青色_山林以外_A前年分まで, page42.C_純損失_青色_山林以外_B本年分);
            page42.C_純損失_青色_山林_C翌年分以降 = Sub(page42.C_純損失_青色_山林_A前年分まで, page42.C_純損失_青色_山林_B本年分);
            page42.C_純損失_白色_変動所得の損失_C翌年分以降 = Sub(page42.C_純損失_白色_変動所得の損失_A前年分まで, page42.C_純損失_白色_変動所得の損失_B本年分);
            page42.C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降 = Sub(page42.C_純損失_白色_被災事業用資産の損失_山林以外_A前年分まで, page42.C_純損失_白色_被災事業用資産の損失_山林以外_B本年分);
            page42.C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降 = Sub(page42.C_純損失_白色_被災事業用資産の損失_山林_A前年分まで, page42.C_純損失_白色_被災事業用資産の損失_山林_B本年分);
            page42.C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降 = Sub(page42.C_純損失_居住用財産に係る通算後譲渡損失の金額_A前年分まで, page42.C_純損失_居住用財産に係る通算後譲渡損失の金額_B本年分);
            page42.C_雑損失_C翌年分以降 = Sub(page42.C_雑損失_A前年分まで, page42.C_雑損失_B本年分);

			// No input is checked, so every call returns NoError.
			return SumupResult.NoError;
		}
	}
}
