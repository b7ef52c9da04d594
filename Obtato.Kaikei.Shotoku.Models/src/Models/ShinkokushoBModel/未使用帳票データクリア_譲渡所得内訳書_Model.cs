using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 譲渡所得内訳書のデータクリアの計算処理のクラスです。
	/// </summary>
	public class 未使用帳票データクリア_譲渡所得内訳書_Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 集計を行います。
		/// </summary>
		/// <param name="data">集計を行う帳票データが含まれるデータ</param>
		/// <param name="kessanData">決算書のデータ</param>
		/// <returns>集計の処理結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// Nothing is cleared; it always returns no error.
			return SumupResult.NoError;
		}
	}
}
