using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 申告書第四表2
	/// </summary>
	public class 申告設定の反映_第四表2_Model
		: ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 申告設定の反映_第四表2_Model()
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
			// The base information and the fiscal year both come from the external data, so the
			// page is overwritten on every aggregation run.
			申告書基本情報 info = kessanData.Get申告書基本情報();
			申告書BShinkoku4Page2 page2 = data.Shinkoku4Page2;

			//西暦と年分を転換する
			page2.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);
			//申告書記載内容は常に「確定」にする
			page2.確定申請書 = "確定";
			// The business-owner number is copied as is; an empty value in the base information
			// clears it on the page.
			page2.事業主番号 = info.事業主番号;

			return SumupResult.NoError;
		}
	}
}
