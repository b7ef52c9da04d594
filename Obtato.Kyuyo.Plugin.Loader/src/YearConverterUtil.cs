/*
 * Formats a year as display text: for the Japanese-era setting it formats December 31 of that year
 * with the pattern "ggy", otherwise it returns the plain number.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule;


namespace Obtato.Kyuyo.Plugin.Loader
{
	/// <summary>年の表示を処理する.</summary>
	public static class YearConverterUtil
	{
		/// <summary>年を表示用文字列にする.</summary>
		/// <param name="year">年</param>
		/// <param name="yearDisplayCulture">表示年</param>
		/// <returns>文字列</returns>
		public static string ToString(long year, 日付の表示形式区分 yearDisplayCulture)
		{
			if (yearDisplayCulture == 日付の表示形式区分.和暦)
			{
				// The year is cast to int, and the DateTime constructor throws if the value is
				// outside 1 to 9999.
				JapaneseCalendarBindHelper helper = new JapaneseCalendarBindHelper(new DateTime((int)year, 12, 31));
				return helper.Get和暦FullString("ggy");
			}
			return year.ToString();
		}
	}
}
