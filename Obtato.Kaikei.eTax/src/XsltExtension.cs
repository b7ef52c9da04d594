using System;
using System.Globalization;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// Helper functions the e-Tax stylesheet calls through the extension namespace
	/// http://www.vendor.example/account/etax: e-Tax writes dates as an era code and a year, month
	/// and day within the era.
	/// </summary>
	public class XsltExtension
	{
		private static readonly JapaneseCalendar Calendar = new JapaneseCalendar();

		/// <summary>
		/// The e-Tax era code of a date (1 明治, 2 大正, 3 昭和, 4 平成, 5 令和), or an empty string when
		/// the text is no date.
		/// </summary>
		public string EraCode(string date)
		{
			DateTime value;
			if (!TryParse(date, out value)) return string.Empty;
			return Calendar.GetEra(value).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The year within its era of a date, or an empty string when the text is no date.</summary>
		public string EraYear(string date)
		{
			DateTime value;
			if (!TryParse(date, out value)) return string.Empty;
			return Calendar.GetYear(value).ToString(CultureInfo.InvariantCulture);
		}

		private static bool TryParse(string date, out DateTime value)
		{
			return DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
				&& value >= Calendar.MinSupportedDateTime;
		}
	}
}
