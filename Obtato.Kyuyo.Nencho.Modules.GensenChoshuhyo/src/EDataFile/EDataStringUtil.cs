/*
 * String helpers for e-filing output: width conversion, removal of control characters, half-width
 * commas and full-width characters, replacement of platform-dependent symbols, address tidying and
 * folder-name sanitising. Each public method returns an empty string for null or empty input. The
 * two width conversions first strip tab, LF and CR, then call Visual Basic StrConv with LocaleID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	/// <summary>
	/// 電子申告用ファイル出力処理で用いる文字列関連のユーティリティクラス
	/// </summary>
	public static class EDataStringUtil
	{
		/// <summary>
		/// 出力する文字列の日本語部分を全角に変換する
		/// </summary>
		/// <param name="str">変換元の文字列</param>
		/// <returns>変換後の文字列</returns>
		public static string ConvertToWide(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}
			// After widening, any '\\' still present is replaced by '￥'.
			return Microsoft.VisualBasic.Strings.StrConv(RemoveControlChars(str), Microsoft.VisualBasic.VbStrConv.Wide, LocaleID).Replace('\\', '￥');
		}

		/// <summary>
		/// 出力する文字列の日本語部分を半角に変換する
		/// </summary>
		/// <param name="str">変換元の文字列</param>
		/// <returns>変換後の文字列</returns>
		public static string ConvertToNarrow(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}

			// Narrowing leaves characters with no half-width form, such as kanji, as two-byte
			// characters, and RemoveWideChars then drops them, so "山田タロウ" becomes "山田ﾀﾛｳ" and
			// finally "ﾀﾛｳ".
			return RemoveWideChars(Microsoft.VisualBasic.Strings.StrConv(RemoveControlChars(str), Microsoft.VisualBasic.VbStrConv.Narrow, LocaleID));
		}

		/// <summary>
		/// 文字列から制御コードを削除する。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>制御コードを削除した文字列</returns>
		public static string RemoveControlChars(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}

			return str.Replace("\t", "").Replace("\n", "").Replace("\r", "");
		}

		/// <summary>
		/// 文字列から全角文字を削除する。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>全角文字を削除した文字列</returns>
		private static string RemoveWideChars(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}

			Encoding encoding = Encoding.GetEncoding("Shift_JIS");
			StringBuilder sb = new StringBuilder();
			foreach (char c in str)
			{
				// Keeps a character only when Shift_JIS encodes it in one byte, e.g. 'A' and 'ｱ'
				// stay, while 'ア' and '山', two bytes each, are dropped.
				if (encoding.GetByteCount(c.ToString()) == 1)
				{
					sb.Append(c);
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// 文字列から環境依存文字を置換する。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>環境依存文字を置換した文字列</returns>
		public static string ReplaceEnvDependentChars(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}

			var sb = new StringBuilder(str);
			// Replaces every occurrence of each key. The keys are distinct single characters and
			// no replacement contains a key, so order does not matter, e.g. "㈱サンプル①" becomes
			// "（株）サンプル１".
			foreach (var ch in EnvDependentChars)
			{
				sb.Replace(ch.Key, ch.Value);
			}

			return sb.ToString();
		}

		/// <summary>
		/// 文字列から半角読点を削除する。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>半角読点を削除した文字列</returns>
		public static string RemoveHalfComma(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}

			// The formatters join fields with "," without quoting, so a comma left inside a value
			// would split it into two fields.
			return str.Replace(",", "");
		}

		/// <summary>
		/// 文字列を住所用に調整する。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>住所用に調整した文字列</returns>
		public static string AdjustToAddress(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return "";
			}

			var sb = new StringBuilder(str);
			sb.Replace("、", "");
			str = sb.ToString();

			// 連続する全角スペースを単独のスペースに書き換える。
			str = MultiWideSpaceRegex.Replace(str, "　");
			return str;
		}

		/// <summary>
		/// 環境依存文字と置換後の文字のコレクション
		/// </summary>
		private static IDictionary<string, string> EnvDependentChars = new Dictionary<string, string>()
		{
			{ "①", "１" }, { "②", "２" }, { "③", "３" }, { "④", "４" }, { "⑤", "５" }, { "⑥", "６" },
			{ "⑦", "７" }, { "⑧", "８" }, { "⑨", "９" }, { "⑩", "１０" }, { "⑪", "１１" }, { "⑫", "１２" },
			{ "⑬", "１３" }, { "⑭", "１４" }, { "⑮", "１５" }, { "⑯", "１６" }, { "⑰", "１７" }, { "⑱", "１８" },
			{ "⑲", "１９" }, { "⑳", "２０" }, { "㊤", "上" }, { "㊥", "中" }, { "㊦", "下" }, { "㊧", "左" },
			{ "㊨", "右" }, { "㍾", "明治" }, { "㍽", "大正" }, { "㍼", "昭和" }, { "㍻", "平成" }, { "㈱", "（株）" },
			{ "㈲", "（有）" }, { "㈹", "（代）" }
		};

		/// <summary>
		/// 連続する全角スペースにマッチする正規表現文字列
		/// </summary>
		private static readonly Regex MultiWideSpaceRegex = new Regex("[　]{2,}");

		/// <summary>
		/// ロケールID
		/// </summary>
		private const int LocaleID = 0x0411;

		/// <summary>
		/// フォルダ名に使用できない文字を修正する。
		/// </summary>
		/// <param name="folderName">フォルダ名</param>
		/// <returns>使用可能な文字に修正されたフォルダ名</returns>
		public static string ReplaceInvalidFolderNameChar(string folderName)
		{
			if (string.IsNullOrEmpty(folderName))
			{
				return "";
			}

			// Each character from Path.GetInvalidFileNameChars becomes '_', e.g. "A/B" becomes
			// "A_B"; CsvFile.GenerateFolderName uses this for "{Code}_{Name}".
			foreach (char ch in Path.GetInvalidFileNameChars())
			{
				folderName = folderName.Replace(ch, '_');
			}
			
			return folderName;
		}
	}
}
