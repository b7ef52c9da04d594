/*
 * Copies the total income amount from the sliding-board dialog, the value left after subtracting
 * items H through I–L, into the page 2 field of table 4 used by the casualty, medical expense and
 * donation deduction calculations.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 第四表2の計算処理のクラスです。
	/// </summary>
	public class 所得金額の合計額SBからの転記_第四表2_Model : ShinkokushoBSumUpModelBase
	{
		/// <summary>
		/// 集計を行います。
		/// </summary>
		/// <param name="data">集計を行う帳票データが含まれるデータ</param>
		/// <param name="kessanData">決算書のデータ</param>
		/// <returns>集計の処理結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			申告書BShinkoku4Page2 page42 = data.Shinkoku4Page2;

            // The cast through object throws InvalidCastException if the dialog is not a
            // 申告書B_スライディングボード.
            var sb = (申告書B_スライディングボード)(object)data.申告書B_ダイアログ;
            所得金額の合計額 所得金額の合計額 = sb.所得金額の合計額;
			
            page42.雑損控除_医療費控除及び寄附金控除の計算で使用する所得金額の合計額 = 所得金額の合計額.HからI_L間までの項目をすべて引いた値;

			return SumupResult.NoError;
		}
	}
}
