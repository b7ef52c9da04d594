/*
 * Copies the retirement income calculation board into section D of fourth table page 1 as three
 * column groups, each gated by its own 区分 flag: general, 短期 and 特定役員. When a group's flag is off,
 * that group is cleared: its place becomes an empty string and its amounts become null. The page
 * and the board are both converted with AsV110 first, and the final values are logged at debug
 * level.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 退職所得金額の計算SBから申告書第四表(一)
	/// への転記ロジック
	/// </summary>
	public class 退職所得金額の計算SBからの転記_第四表1_Model
		: ShinkokushoBSumUpModelBase
	{
		private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public 退職所得金額の計算SBからの転記_第四表1_Model()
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
			申告書BShinkoku4Page1_V11 shinkoku4_1 = data.Shinkoku4Page1.AsV110();
			退職所得金額の計算_V11 sb = data.申告書B_スライディングボード.退職所得金額の計算.AsV110();

			//「区分」の状態によって、転記先を切り替えます
			//もし、何れかが一致しなかったら、転記先をクリアしてしまいます
			if (sb.区分_一般)
			{
				// The page's 必要経費等 cell receives the board's 退職所得控除額; the 短期 and 特定 groups follow
				// the same pattern.
				shinkoku4_1.D_退職_所得の生ずる場所.Value = sb.所得の生ずる場所;
				shinkoku4_1.D_退職_A収入金額 = sb.収入金額;
				shinkoku4_1.D_退職_B必要経費等 = sb.退職所得控除額;
				shinkoku4_1.D_退職_C差引金額 = sb.差引金額;
			}
			else
			{
				shinkoku4_1.D_退職_所得の生ずる場所.Value = string.Empty;
				shinkoku4_1.D_退職_A収入金額 = null;
				shinkoku4_1.D_退職_B必要経費等 = null;
				shinkoku4_1.D_退職_C差引金額 = null;
			}

			//短期退職所得の集計
			if (sb.区分_短期)
			{
				shinkoku4_1.D_退職_所得の生ずる場所_短期 = sb.所得の生ずる場所_短期;
				shinkoku4_1.D_退職_A収入金額_短期 = sb.収入金額_短期;
				shinkoku4_1.D_退職_B必要経費等_短期 = sb.退職所得控除額_短期;
				shinkoku4_1.D_退職_C差引金額_短期 = sb.差引金額_短期;
			}
			else
			{
				shinkoku4_1.D_退職_所得の生ずる場所_短期 = string.Empty;
				shinkoku4_1.D_退職_A収入金額_短期 = null;
				shinkoku4_1.D_退職_B必要経費等_短期 = null;
				shinkoku4_1.D_退職_C差引金額_短期 = null;
			}

			//役員の集計
			if (sb.区分_特定役員)
			{
				shinkoku4_1.D_退職_所得の生ずる場所_特定 = sb.所得の生ずる場所_特定役員;
				shinkoku4_1.D_退職_A収入金額_特定 = sb.収入金額_特定役員;
				shinkoku4_1.D_退職_B必要経費等_特定 = sb.特定役員分退職所得控除額_特定役員;
				shinkoku4_1.D_退職_C差引金額_特定 = sb.差引金額_特定役員;
			}
			else
			{
				shinkoku4_1.D_退職_所得の生ずる場所_特定 = string.Empty;
				shinkoku4_1.D_退職_A収入金額_特定 = null;
				shinkoku4_1.D_退職_B必要経費等_特定 = null;
				shinkoku4_1.D_退職_C差引金額_特定 = null;
			}

			// This is copied regardless of the three flags, so it is written even when every group
			// was cleared.
			shinkoku4_1.D_退職_E損失額又は所得金額_61 = sb.所得金額_通算前;

			// 転記結果をログに出力
			Log.DebugFormat("D_退職_A収入金額[{0}]", shinkoku4_1.D_退職_A収入金額);
			// These logs run after all writes and show the final values; a cleared amount is null
			// and prints as nothing between the brackets.
			Log.DebugFormat("D_退職_B必要経費等[{0}]", shinkoku4_1.D_退職_B必要経費等);
			Log.DebugFormat("D_退職_C差引金額[{0}]", shinkoku4_1.D_退職_C差引金額);

			Log.DebugFormat("D_退職_A収入金額_短期[{0}]", shinkoku4_1.D_退職_A収入金額_短期);
			Log.DebugFormat("D_退職_B必要経費等_短期[{0}]", shinkoku4_1.D_退職_B必要経費等_短期);
			Log.DebugFormat("D_退職_C差引金額_短期[{0}]", shinkoku4_1.D_退職_C差引金額_短期);

			Log.DebugFormat("D_退職_A収入金額_特定[{0}]", shinkoku4_1.D_退職_A収入金額_特定);
			Log.DebugFormat("D_退職_B必要経費等_特定[{0}]", shinkoku4_1.D_退職_B必要経費等_特定);
			Log.DebugFormat("D_退職_C差引金額_特定[{0}]", shinkoku4_1.D_退職_C差引金額_特定);

			Log.DebugFormat("D_退職_E損失額又は所得金額_61[{0}]", shinkoku4_1.D_退職_E損失額又は所得金額_61);

			return SumupResult.NoError;
		}
	}
}
