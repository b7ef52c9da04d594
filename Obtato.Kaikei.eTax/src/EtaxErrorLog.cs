/*
 * Writes e-Tax export messages to a readable text log. The file is opened in append mode only when
 * Write first meets a Message element, and a header with the business name, the year in Japanese
 * era form and the creation time is written then. Nenbun and JigyoshoName therefore count only if
 * set before that first write. Write collects Message elements, drops exact duplicates, and prints
 * a sub-header each time the process or form name changes, then page, item and message lines.
 * Dispose closes the writer only if it was created, and Write after Dispose throws.
 */
#region using

using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using Obtato.Kaikei.eTax.Properties;

using DateTime = System.DateTime;
using DateTimeFormatInfo = System.Globalization.DateTimeFormatInfo;
using CultureInfo = System.Globalization.CultureInfo;
using JapaneseCalendar = System.Globalization.JapaneseCalendar;

#endregion

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// e-Taxデータ出力時のエラーログをテキスト形式で出力します。<br />
	/// </summary>
	public class EtaxErrorLog : IDisposable
	{
		/// <summary>
		/// 指定したパスにエラーログを出力するログ作成クラスを初期化します。
		/// </summary>
		/// <param name="errorlogpath"></param>
		public EtaxErrorLog(string errorlogpath)
		{
			// Creation is deferred, so an export that reports no messages leaves no log file
			// behind.
			_writer = new Lazy<TextWriter>(() =>
				{
					StreamWriter writer = new StreamWriter(errorlogpath, true);
					// Set as soon as the file is open so Dispose knows there is a writer to close.
					_writerCreated = true;
					this.WriteHeader(writer);
					return writer;
				});
		}

		#region コンテキスト情報

		public int Nenbun = 0;
		public string JigyoshoName = string.Empty;

		#endregion

		private void WriteHeader(TextWriter writer)
		{
			// Nenbun 0 leaves out the year part; 1990, for example, gives "・平成02年度".
			string nendo = Nenbun == 0 ? string.Empty : string.Format("・{0}年度", ToWarekiNendoString(Nenbun));
			string d = DateTime.Now.ToString("G", CultureInfo.CreateSpecificCulture("ja-JP"));
			writer.WriteLine("===============================================================================");
			writer.WriteLine("e-Tax データの書き出し エラーログ");
			writer.WriteLine();
			writer.WriteLine("事業所データ: " + JigyoshoName + nendo);
			writer.WriteLine("作成日時: " + d); 
			writer.WriteLine("===============================================================================");
		}

		/// <summary>
		/// 明細行の前に挿入するヘッダー。
		/// </summary>
		/// <param name="writer"></param>
		/// <param name="msg"></param>
		private void WriteSubHeader(TextWriter writer, XElement msg)
		{
			string プロセス = msg.Element("Process") == null ? string.Empty : msg.Element("Process").Value;
			string 帳票名 = msg.Element("ChohyoName") == null ? string.Empty : msg.Element("ChohyoName").Value;
			// The last process and form name are kept across Write calls, so messages for the same
			// form share one sub-header even when they arrive in separate calls.
			if (this.currentプロセス != プロセス || this.current帳票名 != 帳票名)
			{
				this.currentプロセス = プロセス;
				this.current帳票名 = 帳票名;

				writer.WriteLine();
				writer.WriteLine(Res.Header_Separator);
				if(!string.IsNullOrEmpty(プロセス))
				{ writer.WriteLine(プロセス); }
				if(!string.IsNullOrEmpty(帳票名))
				{ writer.WriteLine(string.Format(Res.Header_Chohyo, 帳票名)); }
				writer.WriteLine(Res.Header_Separator);
			}
		}

		private void WriteMessage(TextWriter writer, XElement msg)
		{
			writer.WriteLine();

			var page = msg.Element("PageName");
			if (page != null)
			{
				writer.WriteLine(string.Format(Res.Header_ページ名, page.Value));
			}

			var element = msg.Element("ElementName");
			if (element != null)
			{
				writer.WriteLine(string.Format(Res.Header_項目名, element.Value));
			}

			var message = msg.Element("Msg");
			if (message != null)
			{
				// Messages are labelled as errors unless Severity is exactly "Information" or
				// "Warning"; a missing or unknown value counts as an error.
				string messageCategory = Res.Header_エラー;
				var attrSeverity = message.Attribute("Severity");
				if (attrSeverity != null)
				{
					if(attrSeverity.Value == "Information")
					{ messageCategory = Res.Header_情報; }
					else if (attrSeverity.Value == "Warning")
					{ messageCategory = Res.Header_警告; }
				}
				// Only Environment.NewLine sequences are removed; a lone CR or LF stays in the
				// message.
				writer.WriteLine(string.Format(messageCategory, message.Value.Replace(Environment.NewLine, "")));
			}
		}

		/// <summary>
		/// エラーメッセージの出力
		/// </summary>
		/// <param name="msgs"></param>
		public void Write(XElement msgs)
		{
			this.ThrowIfDisposed();
			if(null != msgs)
			{
				// Message elements are found at any depth, including msgs itself when it is a
				// Message.
				var messages = from m in msgs.DescendantsAndSelf("Message")
							   where m is XElement
							   select (XElement)m;
				// 重複するエントリーを排除
				var distinctMessages = messages.Distinct<XElement>(new XNodeEqualityComparer());
				foreach (var msg in distinctMessages)
				{
					// The first access to Value opens the file and writes the main header before
					// this sub-header.
					this.WriteSubHeader(_writer.Value, msg);
					this.WriteMessage(_writer.Value, msg);
				}
			}
		}

		/// <summary>
		/// 和暦の元号付き年度文字列に変換します。
		/// </summary>
		/// <param name="nendo"></param>
		/// <returns></returns>
		protected string ToWarekiNendoString(int nendo)
		{
			// 1 January is used, so a year in which the era changed is named by the era in force
			// at its start.
			var d = new DateTime(nendo, 1, 1);

			CultureInfo jaJP = new CultureInfo("ja-JP");
			jaJP.DateTimeFormat.Calendar = new JapaneseCalendar();

			// 元号と年度を取得 
			int era = jaJP.DateTimeFormat.Calendar.GetEra(d);
			int year = jaJP.DateTimeFormat.Calendar.GetYear(d);

			return string.Format("{0}{1:D2}", jaJP.DateTimeFormat.GetEraName(era), year);
		}

		#region Dispose

		/// <summary>
		/// オブジェクトが Dispose されたかどうかを示す値を取得します。
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// ログファイルの書き込みオブジェクトが作成されたかどうかを示す値を取得します。
		/// </summary>
		private bool _writerCreated;

		/// <summary>
		/// このオブジェクトが使用しているすべてのリソースを解放します。
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// このオブジェクトが使用しているリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージリソースとアンマネージリソースの両方を解放する場合は true 、
		/// アンマネージリソースだけを解放する場合は false を設定します。</param>
		protected void Dispose(bool disposing)
		{
			// 複数回呼び出された場合
			if (_disposed)
			{
				return;
			}
			// Reading Value when no writer exists would create the file just to close it, so the
			// flag is checked first.
			if (disposing && _writerCreated)
			{
				//アプリケーションコードの場合
				_writer.Value.Dispose();
			}
			_disposed = true;
		}

		/// <summary>
		/// オブジェクトが Dispose されているかどうかをチェックします。
		/// </summary>
		private void ThrowIfDisposed()
		{
			if (_disposed)
			{
				throw new InvalidOperationException("disposed");
			}
		}
		#endregion

		#region メンバ変数
		private string currentプロセス = string.Empty;
		private string current帳票名 = string.Empty;
		private Lazy<TextWriter> _writer;
		#endregion
	}
}
