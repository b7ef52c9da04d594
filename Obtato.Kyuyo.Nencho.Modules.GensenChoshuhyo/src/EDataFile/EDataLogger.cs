/*
 * Collects result messages in memory and writes them, joined by CRLF, to 出力結果.txt in a given
 * folder using Shift_JIS. Initialize empties the list, so a reused instance starts fresh, and
 * OutputFile overwrites any existing file of that name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
	/// <summary>
	/// 電子申告用ファイル出力処理のログ。
	/// </summary>
	public class EDataLogger
	{
		private const string MessageSeparator = "\r\n";
		private const string LogFileName = "出力結果.txt";
		private static readonly Encoding FileEncoding = Encoding.GetEncoding("Shift_JIS");
		public const string LogFormat1 = "ファイルを出力しました。";
		/// <summary>
		/// Needs three arguments when passed to AddMessage, while LogFormat1 needs none.
		/// </summary>
		public const string LogFormat2 = "{0}：{1}の「{2}」が文字数制限を超過していたため、超過していた分を切り捨てました。";
		protected readonly IList<string> messages = new List<string>();

		/// <summary>
		/// イベントログを初期化します。
		/// </summary>
		public void Initialize()
		{
			this.messages.Clear();
		}

		/// <summary>
		/// イベントログにメッセージを追加します。
		/// </summary>
		/// <param name="format">文字列フォーマット</param>
		/// <param name="args">format 内に存在する書式項目</param>
		public void AddMessage(string format, params string[] args)
		{
			// Formatting happens here, so a format that refers to more arguments than were given
			// throws FormatException at this call.
			this.messages.Add(string.Format(format, args));
		}

		/// <summary>
		/// 指定したフォルダにログファイルを出力します。
		/// </summary>
		/// <param name="dirPath">ログファイルを出力するフォルダのパス</param>
		public void OutputFile(string dirPath)
		{
			string filePath = Path.Combine(dirPath, LogFileName);
			string content = string.Join(MessageSeparator, this.messages.ToArray());
			File.WriteAllText(filePath, content, FileEncoding);
		}
	}
}
