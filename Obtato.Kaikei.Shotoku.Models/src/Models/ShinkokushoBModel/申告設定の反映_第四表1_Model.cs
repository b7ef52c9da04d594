/*
 * Writes the header fields of page 1 of form 4. The year comes from the fiscal year, the filing
 * label is fixed, the tax location and furigana come from page 1, and the name and business number
 * come from the basic return information.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	public class 申告設定の反映_第四表1_Model : ShinkokushoBSumUpModelBase
	{
		
		// 課税総所得金額等の計算書(第四表)の入力データを出力します。
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			申告書基本情報 kihon = kessanData.Get申告書基本情報();
			var page1 = ((申告書B)data).Page1;

			var Page41 = data.Shinkoku4Page1;
			var Page42 = data.Shinkoku4Page2;
			var Dialog = ((申告書B)data).申告書B_ダイアログ;

			// 年分
			Page41.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);

			// 確定申請書
			Page41.確定申請書 = "確定";

			// 納税地
			Page41.納税地 = page1.納税地;

			// 氏名
			Page41.フリガナ.Value	= ((申告書B)data).Page1.フリガナ.Value;
			// Unlike the furigana above, the name is taken from the basic information record
			// rather than from page 1.
			Page41.氏名.Value		= kihon.氏名;

			// 事業者番号
			Page41.事業主番号 = kihon.事業主番号;

			return SumupResult.NoError;
		}
	}
}
