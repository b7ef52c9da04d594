/*
 * Passes the long-term separate transfer amount through NullableAbs in three places and writes
 * each result back in place: the pre-offset cell on page 1, and the pre-offset and difference
 * cells of the 損益の通算の計算書.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 分離課税譲渡の通算前の項目にマイナスがついていた場合はそれを除去する
	/// </summary>
	public class 損益通算の分離譲渡の通算前からマイナス記号を除去_第四表_Model
		: ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 集計ロジック
		/// </summary>
		/// <param name="data">申告書Bデータ</param>
		/// <param name="kessanData">外部データModel</param>
		/// <returns>集計処理の結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var page1 = data.Shinkoku4Page1;
			page1.B_譲渡_長期_分離_A通算前 = NullableAbs(page1.B_譲渡_長期_分離_A通算前);

			var 表 = data.損益の通算の計算書;
			表.損益通算.通算前.長期_分離 = NullableAbs(表.損益通算.通算前.長期_分離);
			//差引金額もマイナス符号を除去
			表.譲渡等.差引金額.長期_分離 = NullableAbs(表.譲渡等.差引金額.長期_分離);

			return SumupResult.NoError;
		}
	}
}
