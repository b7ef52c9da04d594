/*
 * Maps a return status to its display text. 未処理 shows as "未済", the other three keep their names,
 * and any unlisted value yields an empty string instead of an exception.
 */
using System;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;


namespace Obtato.Kyuyo.Nencho.BizService.Util
{
	/// <summary>
	/// 申告書ステータスを文言(string)に変換するコンバータ
	/// </summary>
	public class ShinkokushoStatusConverter
	{

		/// <summary>
		/// コンバート
		/// </summary>
		/// <param name="value">申告書ステータス(DataContract.EmployeeNenchoStatusData.ShinkokushoStatus)</param>
		/// <returns>文言(string)</returns>
		public static string Convert(EmployeeNenchoStatusData.ShinkokushoStatus value)
		{
			switch (value)
			{
				case EmployeeNenchoStatusData.ShinkokushoStatus.未処理:
					return "未済";

				case EmployeeNenchoStatusData.ShinkokushoStatus.完了:
					return "完了";

				case EmployeeNenchoStatusData.ShinkokushoStatus.途中:
					return "途中";

				case EmployeeNenchoStatusData.ShinkokushoStatus.不要:
					return "不要";

				default:
					break;
			}
			// Reached only for values with no case above.
			return "";
		}
	}
}
