/*
 * Copies the pre-offset short-term and long-term transfer differences, plus the one-time income
 * difference, from the return's dialog data onto page one of the fourth table.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 第二表からの転記_第四表1_Model : ShinkokushoBSumUpModelBase
	{
		
		// 課税総所得金額等の計算書(第四表)の入力データを出力します。
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			var Page41 = data.Shinkoku4Page1;
			// The cast throws if data is not a 申告書B.
			var dlgJoto = ((申告書B)data).申告書B_ダイアログ.譲渡所得;
			var dlgIchi = ((申告書B)data).申告書B_ダイアログ.一時所得;

			// 短期課税分総合分
			Page41.B_譲渡_短期_総合_C差引金額下段	= dlgJoto.短期.差引金額_通算前;
			// 長期課税分総合分
			Page41.B_譲渡_長期_総合_C差引金額下段	= dlgJoto.長期.差引金額_通算前;
			// 一時所得
			Page41.B_一時_C差引金額					= dlgIchi.差引金額;

			return SumupResult.NoError;
		}
	}
}
