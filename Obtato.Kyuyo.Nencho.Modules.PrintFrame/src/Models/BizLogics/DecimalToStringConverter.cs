/*
 * Value converter that shows a decimal as a grouped whole number and reads edited text back into a
 * decimal, using 0 when the text cannot be parsed.
 */
#region
using System;
using System.Globalization;
using System.Windows.Data;
#endregion

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.BizLogics
{
	/// <summary>
	/// Decimal型の数字をスリーポイント区切りのString型に変換するためのクラス。
	/// またスリーポイント区切りのString型をDecimalに変換する役割もあります。
	/// </summary>
	public class DecimalToStringConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var ret = string.Empty;
			// Only a boxed decimal qualifies; an int or double also gives an empty string. "N0"
			// uses the current thread culture and no decimals, so under ja-JP 1234567m gives
			// "1,234,567".
			if (value != null && value.GetType() == typeof (decimal))
			{
				// Nullの場合は空白を返し、Decimal型ではない場合は空白を返す
				ret = ((decimal) value).ToString("N0");
			}

			return ret;
		}

		/// <summary>
		/// 数値型に変換
		/// ユーザ入力でここに来るのでエラーケースの場合は0を返す
		/// </summary>
		/// <param name="value">入力値</param>
		/// <param name="targetType"></param>
		/// <param name="parameter"></param>
		/// <param name="culture">カルチャー</param>
		/// <returns>数値</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			decimal ret;
			// TryParse accepts group separators, so "1,234" round-trips to 1234. Null or empty
			// text parses as 0.
			if (!decimal.TryParse((string) value, out ret))
				ret = 0;
			return ret;
		}
	}
}
