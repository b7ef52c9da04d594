using System.Text;

namespace Obtato.Kaikei.SmartRelation.Utility
{
	/// <summary>
	/// 会計データに書く文字列を整える。長さは Shift_JIS のバイト数（全角 2・半角 1）で数える。
	/// </summary>
	public static class ItemTrimmer
	{
		private static readonly Encoding ShiftJis =
			Encoding.GetEncoding(932, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);

		/// <summary>
		/// maxBytes バイトに収まるよう末尾を切る。全角文字の途中では切らない。null はそのまま返す。
		/// </summary>
		public static string Trim(string text, int maxBytes)
		{
			if (text == null)
			{
				return null;
			}
			int bytes = 0;
			for (int i = 0; i < text.Length; i++)
			{
				bytes += IsSingleByte(text[i]) ? 1 : 2;
				if (bytes > maxBytes)
				{
					// サロゲートペアの間では切らない
					return text.Substring(0, char.IsLowSurrogate(text[i]) ? i - 1 : i);
				}
			}
			return text;
		}

		/// <summary>
		/// 制御文字と Shift_JIS で表せない文字を取り除く。null はそのまま返す。
		/// </summary>
		public static string Cleaning(string text)
		{
			if (text == null)
			{
				return null;
			}
			var sb = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				if (char.IsHighSurrogate(text[i]) && i + 1 < text.Length)
				{
					// サロゲートペアは Shift_JIS にない
					i++;
					continue;
				}
				char c = text[i];
				if (char.IsControl(c) || char.IsSurrogate(c) || !IsShiftJis(c))
				{
					continue;
				}
				sb.Append(c);
			}
			return sb.ToString();
		}

		private static bool IsShiftJis(char c)
		{
			try
			{
				ShiftJis.GetByteCount(new[] { c });
				return true;
			}
			catch (EncoderFallbackException)
			{
				return false;
			}
		}

		/// <summary>
		/// Shift_JIS で 1 バイトになる文字（ASCII と半角カナ）。
		/// </summary>
		private static bool IsSingleByte(char c)
		{
			return c < 0x80 || (c >= '\uFF61' && c <= '\uFF9F');
		}
	}
}
