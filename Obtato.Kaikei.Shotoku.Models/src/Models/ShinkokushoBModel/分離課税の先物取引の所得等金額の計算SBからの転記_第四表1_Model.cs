/*
 * Copies the income amount and the income-or-loss amount from the separate-taxation futures
 * calculation, read through the data's V100 view, onto the first page of form 4, and always
 * returns no error.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 分離課税の先物取引の所得等金額の計算SBからの転記_第四表1_Model : ShinkokushoBSumUpModelBase
	{
		
		// 課税総所得金額等の計算書(第四表)の入力データを出力します。
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var p41 = data.Shinkoku4Page1;
			var src = ((申告書B)data).AsV100().分離課税の先物取引の所得等金額の計算;

			// 収入金額
			p41.F_先物取引_A収入金額 = src.収入金額;
			// 純損失の金額 等
			p41.F_先物取引_E損失額又は所得金額 = src.所得金額;

			return SumupResult.NoError;
		}
	}
}
