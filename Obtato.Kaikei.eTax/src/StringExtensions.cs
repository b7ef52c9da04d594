namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の拡張メソッド機能を提供します。
	/// </summary>
	internal static class StringExtensions
	{
		/// <summary>
		/// 先頭から指定された文字数までの文字列を取得します。
		/// </summary>
		/// <param name="s">
		/// 元の文字列。
		/// </param>
		/// <param name="length">
		/// 取得する文字数。
		/// </param>
		/// <returns>
		/// 先頭から指定された文字数までの文字列。
		/// </returns>
		public static string SubstringMore(this string s, int length)
		{
			// A length of zero or less, or one at least the string length, returns the input
			// unchanged; a null string throws NullReferenceException here.
			if (0 >= length || length >= s.Length) return s;

			return s.Substring(0, length);
		}
	}
}
