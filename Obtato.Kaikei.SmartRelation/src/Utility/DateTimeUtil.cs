using System;
using System.Globalization;

namespace Obtato.Kaikei.SmartRelation.Utility
{
	public static class DateTimeUtil
	{
		private static readonly string[] WesternFormats = { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy/MM/dd" };

		/// <summary>
		/// 受信データの西暦日付（例 "2024-03-05"）を読む。PC の地域設定には左右されない。
		/// 形式が違えば FormatException。
		/// </summary>
		public static DateTime ParseWestern(string text)
		{
			return DateTime.ParseExact(text, WesternFormats, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}
	}
}
