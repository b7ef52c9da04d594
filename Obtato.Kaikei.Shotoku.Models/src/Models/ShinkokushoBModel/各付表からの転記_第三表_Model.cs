/*
 * Copies stock-transfer revenue, income and withholding figures from the JotoPage1, JotoPage2 and
 * FuhyoPage1 data onto Shinkoku3. SumUp runs three transfers in a fixed order. Each transfer first
 * sets a 表示チェック flag from whether the relevant form is selected in kessanData.帳票選択. It then copies
 * only when the matching 編集チェック flag is false, so a flagged value is left as entered. SumUp always
 * returns NoError.
 */
using System;
using log4net;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	/// <summary>
    /// 各付表からの転記(旧第三表)のモデルクラスです。
	/// </summary>
	public class 各付表からの転記_第三表_Model : ShinkokushoBSumUpModelBase {
        /// <summary>
        /// 指定された集計を行います。
        /// </summary>
        /// <param name="data">申告書Bのデータ</param>
        /// <param name="kessanData">決算書のデータ</param>
        /// <returns>集計結果</returns>
		public override SumupResult SumUp(Data.申告書B_V2_0 data,
                                    外部データ_Model_Base kessanData) {


			System.Diagnostics.Debug.WriteLine( "○第三表への転記" );
			{
				#region グループ:収入金額_株式等の譲渡

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (収入金額_株式等の譲渡) ・・・" ) ;

    			{

					#region 収入金額_株式等の譲渡

					収入金額_株式等の譲渡の転記( data, kessanData );

					#endregion

				}

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (収入金額_株式等の譲渡) ." ) ;

				#endregion
			}

			System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (所得金額_株式等の譲渡) ・・・" ) ;
			{
				#region グループ:所得金額_株式等の譲渡

				// The two calls write separate fields, so neither depends on the other's result.
				所得金額_株式等の譲渡の転記_未公開分( data, kessanData );
				所得金額_株式等の譲渡の転記_上場分( data, kessanData );

				#endregion
			}

			System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (所得金額_株式等の譲渡) ." ) ;
			{
				#region グループ:上場株式等の譲渡所得等

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (上場株式等の譲渡所得等) ・・・" ) ;

				上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額の転記( data, kessanData );

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (上場株式等の譲渡所得等) ." ) ;

				#endregion
			}

            return SumupResult.NoError;
		}

		#region 子メソッド


		#region 収入金額_株式等の譲渡
        /// <summary>
        /// 収入金額_株式等の譲渡の転記
        /// </summary>
        /// <param name="data"></param>
        /// <param name="kessanData"></param>
		private void 収入金額_株式等の譲渡の転記( Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData ) {
			var shin3 = data.Shinkoku3;

			// With the form unselected, only the display flags are cleared; the stored amounts
			// keep whatever they held.
			if ( !kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書 ) {
				shin3.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック = false;
				shin3.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック = false;
				return;
			}

			var page1 = data.JotoPage1.AsV20();

			// 取込データがある場合
			shin3.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック = true;
            shin3.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック = true;

            // A true 編集チェック keeps the current Shinkoku3 value; otherwise the 本書き subtotal
            // overwrites it.
            if ( !shin3.チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック ) {
				shin3.チ収入金額_分離課税_株式等の譲渡_未公開分 = page1.収入金額_小計_未公開分_本書き;
			}

			if ( !shin3.ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック ) {
				shin3.ツ収入金額_分離課税_株式等の譲渡_上場分 = page1.収入金額_小計_上場分_本書き;
			}
		}

		#endregion


		#region 所得金額_株式等の譲渡

		/// <summary>
		/// 所得金額_株式等の譲渡(未公開分)に転記を行います。
		/// </summary>
		private void 所得金額_株式等の譲渡の転記_未公開分( 申告書B_V2_0 data, 外部データ_Model_Base kessanData ) {
			var shin3 = data.Shinkoku3;

			if ( !kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書 ) {
				shin3.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック = false;
				return;
			}

			// 設定されていない場合は、算出データ（第一表データ）を元に転記し、
			// 設定されている場合は第三表データを使用する
			shin3.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック_表示チェック = true;

            if ( !shin3.所得金額_分離課税_株式等の譲渡_未公開分_編集チェック ) {
				var page1 = data.JotoPage1.AsV20();
				shin3.所得金額_分離課税_株式等の譲渡_未公開分 = page1.所得金額_未公開分_本書き;
			}
		}

		/// <summary>
		/// 所得金額_株式等の譲渡(上場分)に転記を行います。
		/// </summary>
		private void 所得金額_株式等の譲渡の転記_上場分( 申告書B_V2_0 data, 外部データ_Model_Base kessanData ) {
			var shin3 = data.Shinkoku3;

			// The 上場分 field is shown when either the 明細書 or the 付表 is selected, unlike 未公開分, which
			// needs the 明細書.
			if ( !( kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書 ||
                    kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 ) ) {
				shin3.所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック = false;
				return;
			}

			// 設定されていない場合は、算出データ（第一表データ）を元に転記し、
			// 設定されている場合は第三表データを使用する
			shin3.所得金額_分離課税_株式等の譲渡_上場分_編集チェック_表示チェック = true;

            if ( shin3.所得金額_分離課税_株式等の譲渡_上場分_編集チェック ) {
				return;
			}
			
			// The 明細書 figure wins only when it is null or non-negative. For example, -50000 falls
			// through to the 付表 branch below, which takes the loss from FuhyoPage1 when the 付表 is
			// selected.
			var page1 = data.JotoPage1.AsV20();

            // 株式等に係る譲渡所得等の金額の計算明細書
		    if ( kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書
		         && ( !page1.所得金額_上場分_本書き.HasValue
		              || page1.所得金額_上場分_本書き >= 0 ) ) {
				shin3.所得金額_分離課税_株式等の譲渡_上場分 = page1.所得金額_上場分_本書き;
				return;
			}

            // 上場株式等に係る譲渡損失の損益通算及び繰越控除用
            if ( !kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 ) {
                // Reached when the 付表 is not selected and the 明細書 path did not apply, so a
                // negative 明細書 figure here ends up as null rather than being copied.
                shin3.所得金額_分離課税_株式等の譲渡_上場分 = null;
                return;
		    }

			var page2 = data.FuhyoPage1;
			// Abs then * -1 forces a negative sign whatever the stored sign: 30000 and -30000 both
			// become -30000, and null stays null.
			shin3.所得金額_分離課税_株式等の譲渡_上場分 =
				page2.本年分の損益通算後の上場株式等に係る譲渡損失の金額.HasValue
					? Math.Abs( page2.本年分の損益通算後の上場株式等に係る譲渡損失の金額.Value ) * -1
					: page2.本年分の損益通算後の上場株式等に係る譲渡損失の金額;
		}

		#endregion


		#region 上場株式等の譲渡所得等
		
		/// <summary>
		/// 上場株式等の譲渡所得等(上場株式等の譲渡所得等の源泉徴収税額の合計額)に転記を行います。
		/// </summary>
		private void 上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額の転記
			( 申告書B_V2_0 data, 外部データ_Model_Base kessanData ) {
			// The withholding field is reached through the AsV80 view of Shinkoku3.
			var shin3 = data.Shinkoku3.AsV80();

			if ( !kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書 ) {
				shin3.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェック = false;
				return;
			}

			// 設定されていない場合は、算出データ（第二表データ）を元に転記し、
			// 設定されている場合は第三表データを使用する
			shin3.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック_表示チェック = true;

            // 手入力されていた場合は処理しない。
            if (!shin3.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック) {
				var page2 = data.JotoPage2;
				shin3.上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額 = page2.源泉徴収税額_合計;
			}
		}

		#endregion

		#endregion
	}
}
