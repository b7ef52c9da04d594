/*
 * Copies the 合計_25 of Page1's 差引金額 into Shinkoku3's 税金の計算_所得から差し引かれる金額 on every call, with no
 * form-selection or edit-flag check. It always returns NoError.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	/// <summary>
	/// 第三表の所得から差し引かれる金額のモデルクラスです。
	/// </summary>
	public class 所得から差し引かれる金額_第三表_Model : ShinkokushoBSumUpModelBase {
        /// <summary>
        /// 指定された集計を行います。
        /// </summary>
        /// <param name="data">申告書Bのデータ</param>
        /// <param name="kessanData">決算書のデータ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp( Data.申告書B_V2_0 data,
                                     外部データ_Model_Base kessanData ) {


			System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (税金の計算への転記) ・・・" );

			{	// 元データをローカル変数に展開（速度向上・コード簡略化のため）

				var shin3 = data.Shinkoku3;
				// The cast requires data to actually be a 申告書B; otherwise it throws
				// InvalidCastException.
				var page1 = ( (申告書B)data ).Page1;

				#region 税金の計算

				shin3.税金の計算_所得から差し引かれる金額 = page1.差引金額.合計_25;

				#endregion

			}

			return SumupResult.NoError;
		}
	}
}
