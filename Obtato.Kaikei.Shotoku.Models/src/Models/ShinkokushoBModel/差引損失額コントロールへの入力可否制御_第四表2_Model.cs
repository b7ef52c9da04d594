/*
 * Sets whether the three loss-deduction amounts on page 2 of table 4 may be entered, based on the
 * matching income-or-loss amounts on page 1. A positive page-1 amount turns the page-2 input flag
 * on, while zero, a negative value or null turns it off and clears the page-2 amount. SumUp runs
 * the three setters on the same two pages and then reports no error.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 第四表2の計算処理のクラスです。
	/// </summary>
	public class 差引損失額コントロールへの入力可否制御_第四表2_Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 集計を行います。
		/// </summary>
		/// <param name="data">集計を行う帳票データが含まれるデータ</param>
		/// <param name="kessanData">決算書のデータ</param>
		/// <returns>集計の処理結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var page1 = data.Shinkoku4Page1;
			var page2 = data.Shinkoku4Page2;

			E_株式等の譲渡_未公開分_E損失額又は所得金額_入力可否設定(page1, page2);

            // The display check for listed-dividend losses follows whether the attached schedule
            // for listed-share transfer losses is selected in the external data.
            E_上場株式等の配当_E損失額又は取得金額_入力可否設定(page1, page2, kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);

			F_先物取引_E損失額又は所得金額_入力可否設定(page1, page2);

			return SumupResult.NoError;
		}

		/// <summary>
		/// E_株式等の譲渡_未公開分_E損失額又は所得金額_入力可否設定します。
		/// </summary>
		/// <param name="page1">第四表1ページのデータ</param>
		/// <param name="page2">第四表2ページのデータ</param>
		private static void E_株式等の譲渡_未公開分_E損失額又は所得金額_入力可否設定(申告書BShinkoku4Page1 page1, 申告書BShinkoku4Page2 page2)
		{
			申告書BShinkoku4Page2_V4_0 page2_V40 = page2.AsV40();

			// Null counts as zero, so input opens when either the unlisted or the listed amount is
			// above zero; for example, unlisted 0 and listed 500 enables it.
			if (((page1.E_株式等の譲渡_未公開分_E損失額又は所得金額 ?? 0) > 0)
					|| ((page1.E_株式等の譲渡_上場分_E損失額又は所得金額 ?? 0) > 0))
			{
				page2_V40.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック = true;
			}
			else
			{
				page2_V40.本年分の株式等に係る譲渡所得等から差し引く損失額_入力チェック = false;
				// Clearing the amount keeps a value entered earlier from remaining once input is
				// closed.
				page2_V40.本年分の株式等に係る譲渡所得等から差し引く損失額 = null;
			}
		}

        /// <summary>
        /// E_上場株式等の配当_E損失額又は取得金額_入力可否設定します。
        /// </summary>
        /// <param name="page1">第四表1ページのデータ</param>
        /// <param name="page2">第四表2ページのデータ</param>
        /// <param name="useFuhyo">付表使用有無</param>
        private static void E_上場株式等の配当_E損失額又は取得金額_入力可否設定(申告書BShinkoku4Page1 page1, 申告書BShinkoku4Page2 page2, bool useFuhyo)
        {
            申告書BShinkoku4Page2_V4_0 page2_V40 = page2.AsV40();

            if ((page1.E_上場株式等の配当_E損失額又は取得金額 ?? 0) > 0)
            {
                page2_V40.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック = true;
                page2_V40.本年分の上場株式等に係る配当所得から差し引く損失額_編集チェック_表示チェック = useFuhyo;
            }
            else
            {
                page2_V40.本年分の上場株式等に係る配当所得から差し引く損失額_入力チェック = false;
                // Both the edit check and the amount are reset, so nothing stale remains when
                // input is closed.
                page2_V40.本年分の上場株式等に係る配当所得から差し引く損失額_編集チェック = false;
                page2.本年分の上場株式等に係る配当所得から差し引く損失額 = null;
            }
        }

		/// <summary>
		/// F_先物取引_E損失額又は所得金額_入力可否設定します。
		/// </summary>
		/// <param name="page1">第四表1ページのデータ</param>
		/// <param name="page2">第四表2ページのデータ</param>
		private static void F_先物取引_E損失額又は所得金額_入力可否設定(申告書BShinkoku4Page1 page1, 申告書BShinkoku4Page2 page2)
		{
			if ((page1.F_先物取引_E損失額又は所得金額 ?? 0) > 0)
			{
				page2.本年分の先物取引に係る所得から差し引く損失額_入力チェック = true;
			}
			else
			{
				page2.本年分の先物取引に係る所得から差し引く損失額_入力チェック = false;
				page2.本年分の先物取引に係る所得から差し引く損失額 = null;
			}
		}
	}
}
