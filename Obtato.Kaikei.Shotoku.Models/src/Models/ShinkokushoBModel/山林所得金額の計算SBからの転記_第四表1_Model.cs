using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 山林所得金額の計算SBから申告書第四表(一)
	/// への転記ロジック
	/// </summary>
	public class 山林所得金額の計算SBからの転記_第四表1_Model
		: ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 山林所得金額の計算SBからの転記_第四表1_Model()
		{
		}

		/// <summary>
		/// 集計ロジック
		/// </summary>
		/// <param name="data">申告書Bデータ</param>
		/// <param name="kessanData">外部データModel</param>
		/// <returns>集計処理の結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			// Only revenue and pre-offset income are copied for forest income; the other forest
			// cells on this page are not touched here.
			var shinkoku4_1 = data.Shinkoku4Page1;
			var sb = data.申告書B_スライディングボード.山林所得金額の計算;

			shinkoku4_1.C_山林_A収入金額 = sb.収入金額;
			shinkoku4_1.C_山林_E損失額又は所得金額 = sb.所得金額_通算前;

			return SumupResult.NoError;
		}
	}
}
