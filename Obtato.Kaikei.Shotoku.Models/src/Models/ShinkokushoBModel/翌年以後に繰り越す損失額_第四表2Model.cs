/*
 * Fills page 2 of table 4 with the loss amounts carried to later years. For blue returns it
 * computes 青色申告者の損失の金額 from page 4-1 and page 1, and opens its input only when a value results;
 * other returns close and clear it. It then computes the C difference for the three casualty-loss
 * rows. Only after that, and only for white returns, does it derive the forest casualty loss,
 * which reads the forest C difference just written. Other return types clear both casualty totals.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 第四表2の計算処理のクラスです。
	/// </summary>
	public class 翌年以後に繰り越す損失額_第四表2Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 集計を行います。
		/// </summary>
		/// <param name="data">集計を行う帳票データが含まれるデータ</param>
		/// <param name="kessanData">決算書のデータ</param>
		/// <returns>集計の処理結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var page42 = data.Shinkoku4Page2;
            var page41 = data.Shinkoku4Page1;

            申告書BShinkoku4Page2_V4_0 page42_v40 = page42.AsV40();

			// K_被災事業用資産の損失額_山林の金額を計算結果に反映
			// --> 「青色申告書の場合」「白色申告書の場合」での差異は発生しない（2017/09/08現在）
			//     また、2017/09/08現時点で帳票に対応する項目は存在せず、印字位置が不明なため
			page42.山林所得に係る被災事業用資産の損失額 = null;

            if (kessanData.申告区分 == Obtato.Kaikei.Shotoku.Data.申告書B申告区分.青申)
            {
                decimal? 青色申告者の損失の金額 = 青色申告者の損失の金額の計算(page41, data.Page1);

                if (青色申告者の損失の金額.HasValue)
                {
                    page42_v40.青色申告者の損失の金額_入力可否 = true;
                }
                else
                {
                    page42_v40.青色申告者の損失の金額_入力可否 = false;
                    page42_v40.青色申告者の損失の金額_編集チェック = false;
                    page42.青色申告者の損失の金額 = null;
                }

                // The property wrapper for 青色申告者の損失の金額 takes the input flag as its show flag and a
                // lambda returning the computed amount as its value.
                var prop = new EditShowProperty<decimal?>(page42, "青色申告者の損失の金額");
                prop.ShowCheck = page42_v40.青色申告者の損失の金額_入力可否;
                prop.Value = () => 青色申告者の損失の金額;
            }
            else
            {
                page42_v40.青色申告者の損失の金額_入力可否 = false;
                page42_v40.青色申告者の損失の金額_編集チェック = false;
                page42.青色申告者の損失の金額 = null;
            }

			// This must run before the forest casualty calculation below, because that calculation
			// reads 被災事業用資産の損失額_山林_C差引損失額.
			差引損失額の計算(page42);

            if (kessanData.申告区分 == 申告書B申告区分.白申)
            {
                // 山林所得に係る被災事業用資産の損失額
                page42.山林所得に係る被災事業用資産の損失額 = 山林所得に係わる被災事業用資産の損失額の計算(page42, page41);
            }
            else
            {
                page42.山林所得に係る被災事業用資産の損失額 = null;
                page42.山林以外の所得に係る被災事業用資産の損失額 = null;
            }

			return SumupResult.NoError;
		}

		/// <summary>
		/// 山林所得に係わる被災事業用資産の損失額の計算
		/// </summary>
		/// <param name="p42">第四表2ページのデータ</param>
		/// <param name="p41">第四表1ページのデータ</param>
		/// <returns>山林所得に係わる被災事業用資産の損失額</returns>
		private static decimal? 山林所得に係わる被災事業用資産の損失額の計算(申告書BShinkoku4Page2 p42, 申告書BShinkoku4Page1 p41)
		{
            Amount 山林所得に係わる損失額 = p41.タC_山林_E損失額又は所得金額;
            Amount 山林の被災損失額 = p42.被災事業用資産の損失額_山林_C差引損失額;

            // Nothing is shown when both the forest income-or-loss and the forest casualty
            // difference are null.
            if (p41.タC_山林_E損失額又は所得金額 == null
                && p42.被災事業用資産の損失額_山林_C差引損失額 == null)
            {
                return null;
            }

            // 山林に係わる損失額が0以上の場合は、被災損失額は表示しない
            if (山林所得に係わる損失額 >= 0)
            {
                return null;
            }

            // 山林に係わる損失額が存在せず、山林の被災損失額がマイナスもしくは無い場合は山林の被災損失額は0
            if (山林の被災損失額 < 0 || !山林の被災損失額.HasValue)
            {
                山林の被災損失額 = 0;
            }

            // The result is the smaller of the forest loss's absolute value and the casualty
            // difference, negated; for example, a forest loss of -300 and a difference of 200 give
            // -200.
            decimal? v = DecimalExtensions.MinOrNull(NullableAbs(山林所得に係わる損失額), 山林の被災損失額);

            if (!v.HasValue)
            {
                return null;
            }
            else
            {
                return v * -1;
            }
		}

		/// <summary>
		/// 差引損失額の計算
		/// </summary>
		/// <param name="p42">第四表2ページのデータ</param>
		private static void 差引損失額の計算(申告書BShinkoku4Page2 p42)
		{
			// 山林所得以外のうち事業・営業等以外の被災資産
			p42.被災事業用資産の損失額_山林以外_営業等_C差引損失額 = Sub(p42.被災事業用資産の損失額_山林以外_営業等_A損害金額, p42.被災事業用資産の損失額_山林以外_営業等_B補てんされる金額);
			
			// 山林所得以外のうち不動産所得の被災資産
			p42.被災事業用資産の損失額_山林以外_不動産_C差引損失額 = Sub(p42.被災事業用資産の損失額_山林以外_不動産_A損害金額, p42.被災事業用資産の損失額_山林以外_不動産_B補てんされる金額);
			
			// 山林所得の被災資産
			p42.被災事業用資産の損失額_山林_C差引損失額 = Sub(p42.被災事業用資産の損失額_山林_A損害金額, p42.被災事業用資産の損失額_山林_B補てんされる金額);
		}

		/// <summary>
		/// 青色申告者の損失の金額の計算
		/// </summary>
		/// <param name="p41">第四表1ページのデータ</param>
		/// <param name="p1">申告書１ページのデータ</param>
		/// <returns>青色申告者の損失の金額</returns>
		private static decimal? 青色申告者の損失の金額の計算(申告書BShinkoku4Page1 p41, 申告書BPage1 p1)
		{
            Amount 合計額 = p41.損失額又は所得金額の合計額;

			// A total of zero or more means there is no loss, so nothing is entered.
			if (合計額 >= 0)
			{
				return null;
			}

            Amount 長期分離 = p41.B_譲渡_長期_分離_E損失額又は所得金額;

			// When the long-term separated transfer amount calculates to zero, the total loss is
			// used unchanged.
			if (長期分離.CalcValue == 0)
			{
				return 合計額;
			}

			Amount 合計額Abs = NullableAbs(合計額.Value);

            // Business (営業等 plus 農業), real estate, comprehensive short- and long-term transfers
            // and forest are each passed through ZeroIfPlus and NullableAbs before being summed.
            var 営業不動産農業Abs = NullableAbs(ZeroIfPlus(Sum(p1.所得金額.事業_営業等_01, p1.所得金額.事業_農業_02)));

            var 不動産Abs = NullableAbs(ZeroIfPlus(p1.所得金額.不動産_03));

            var 長期短期Abs = NullableAbs(ZeroIfPlus(Sum(p41.B_譲渡_短期_総合_C差引金額上段, p41.B_譲渡_長期_総合_C差引金額上段)));

            var タ山林Abs = NullableAbs(ZeroIfPlus(p41.タC_山林_E損失額又は所得金額));

            Amount sum = Sum(営業不動産農業Abs, 不動産Abs, 長期短期Abs, タ山林Abs);

			// The loss is capped at that sum: a total of -800 against a sum of 500 gives -500,
			// while against a sum of 900 it gives -800.
			if(合計額Abs > sum)
			{
				return sum * -1;
			}
			else
			{
				return 合計額Abs * -1;
			}
		}
	}
}
