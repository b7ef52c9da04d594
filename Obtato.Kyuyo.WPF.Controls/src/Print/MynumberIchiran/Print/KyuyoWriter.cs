/*
 * IWriter implementations that save documents to files instead of printing, with one file per
 * employee code. The path is built from the dialog's file: its folder, a subfolder named from the
 * form name with trailing '#' removed plus the current yyyyMMdd date, and the file's base name.
 * ChangeFileNumber then sets the target to that base plus "_" plus the code plus the extension.
 * For example, dir\list.xps with form "Form#" and code 0001 gives dir\Form_yyyyMMdd\list_0001.xps.
 * CreateWriter runs the save dialog and the overwrite check before a writer exists. Callers set
 * the code with ChangeFileNumber before each Write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Xps.Packaging;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.Window;
using MessageBox = System.Windows.MessageBox;
using Application = System.Windows.Application;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print {

	public abstract class KyuyoWriter : IWriter {
		/// <summary>
		/// The next save target; it holds the dialog's chosen path until ChangeFileNumber replaces
		/// it.
		/// </summary>
		protected string _filename;
		protected string _filenamebase;
		/// <summary>
		/// Set by the derived constructor, after the base constructor has run.
		/// </summary>
		protected string _filenameext;
		protected PrintTicket _ticket;
		protected string _chohyoName;

		public KyuyoWriter(string filename, PrintTicket ticket, string chohyoName) {
			OutputDeviceInfo = null;
			_filename = filename;
			_filenamebase = GetFileNameBase(filename, chohyoName);
			_ticket = ticket;
			_chohyoName = chohyoName;
		}

		private static string GetFileNameBase(string fileName, string chohyoName) {
			var directory = Path.GetDirectoryName(fileName);
			var outputDir = Path.Combine(directory, GetFileOutputDirectoryName(chohyoName));
			var basename = Path.GetFileNameWithoutExtension(fileName);
			return Path.Combine(outputDir, basename);
		}

		private static string GetFileOutputDirectoryName(string chohyoName) {
			return string.Format("{0}_{1}", chohyoName.TrimEnd(new[] { '#' }), DateTime.Now.ToString("yyyyMMdd"));
		}

		/// <summary>
		/// The file name depends only on the code, so two equal codes map to the same file.
		/// </summary>
		public void ChangeFileNumber(int num, string code) {
			_filename = GetFileName(_filenamebase, _filenameext, code, num);
		}

		private static string GetFileName(string fileNameBase, string fileNameExt, string code, int printNum) {
			return string.Format("{0}_{1}{2}", fileNameBase, code, fileNameExt);
		}

		/// <summary>
		/// Returns true when none of the per-code files exist or the user agrees to overwrite. The
		/// message lists the first three existing names and then a count of the rest; five existing
		/// files show three names and the count 2.
		/// </summary>
		protected static bool CheckExistFileName(string path, IEnumerable<string> codes, string chohyoName) {
			var basename = GetFileNameBase(path, chohyoName);
			var ext = Path.GetExtension(path);
			var index = 1;
			var sameNames = codes
				.Select(code => {
					var filename = GetFileName(basename, ext, code, index++);
					return File.Exists(filename) ? Path.GetFileName(filename) : null;
				})
				.Where(str => null != str)
				.ToArray();
			if (sameNames.Length < 1) return true;
			var message = "";
			if (sameNames.Length > 3) {
				message = string.Format("\n他 {0} 件", sameNames.Length - 3);
			}
			if (sameNames.Length > 2) {
				message = "\n" + sameNames[2] + message;
			}
			if (sameNames.Length > 1) {
				message = "\n" + sameNames[1] + message;
			}
			message = sameNames[0] + message;
			return MessageBox.Show(
				"以下のファイルがすでに存在しています。\n"
				+ message
				+ "\n 上書きしてもよろしいですか？",
				"名前を付けて保存の確認",
				MessageBoxButton.YesNo,
				MessageBoxImage.Question,
				MessageBoxResult.No) == MessageBoxResult.Yes;
		}

		/// <summary>
		/// Returns the chosen path, or null if the dialog is cancelled. The dialog's own overwrite
		/// prompt is off because CheckExistFileName checks every per-code file. Declining an
		/// overwrite reopens the dialog.
		/// </summary>
		protected static string InputFileNameDialog(string ext, string filter, IEnumerable<string> codes, string chohyoName) {
			MessageBox.Show("PDFまたはXPSファイルを作成する場合、\n"
				+ "ファイルは選択した人数分作成されます。\n"
				+ "ファイル名の最後に、従業員コードと\n"
				+ "従業員の氏名を自動的に挿入します。\n"
				+ "また、従業員コードと従業員名に含まれる\n「\\ / : * ? \" < > |」はファイル名に使用\n"
				+ "できないため、「-」に置換し作成されます。"
				, "PDFまたはXPSファイルを作成", MessageBoxButton.OK
				, MessageBoxImage.Information, MessageBoxResult.OK);

			var dialog = new SaveFileDialog {
				AddExtension = true,
				OverwritePrompt = false,
				DefaultExt = ext,
				Filter = filter
			};
			while (true) {
				DialogResult result;
				// Passes the main window's handle as the owner so that the dialog is modal to it.
				if (Application.Current != null && Application.Current.MainWindow != null) {
					result = dialog.ShowDialog(
						new Win32Window {
							Handle = new System.Windows.Interop.WindowInteropHelper(
								System.Windows.Application.Current.MainWindow)
								.Handle
						});
				} else {
					result = dialog.ShowDialog();
				}
				if (result != DialogResult.OK) break;
				if (!CheckExistFileName(dialog.FileName, codes, chohyoName)) continue;
				return dialog.FileName;
			}
			return null;
		}

		internal abstract bool SaveFile(FixedDocument document);

		#region IWriter メンバ
		public string Name { get; protected set; }
		public string FullName { get; protected set; }
		public string PortName { get; protected set; }
		public string DriverName { get; protected set; }
		public Point PageImageableOrigin { get; protected set; }
		public IOutputDeviceInfo OutputDeviceInfo { get; protected set; }

		/// <summary>
		/// Creates the dated output folder first, since the file goes inside it. A source that
		/// isn't a FixedDocument reaches SaveFile as null.
		/// </summary>
		public bool Write(OutputDocument document, PrintCancelDialog dialog) {
			var directory = Path.GetDirectoryName(_filenamebase);
			if (!Directory.Exists(directory)) {
				Directory.CreateDirectory(directory);
			}
			var doc = document.GetPaginatorSource() as FixedDocument;
			return SaveFile(doc);
		}
		/// <summary>
		/// The remaining overloads report failure without writing anything.
		/// </summary>
		public bool Write(OutputDocument document) {
			return false;
		}
		public bool Write(FixedPage page) {
			return false;
		}
		public bool Write(FixedPage page, PrintCancelDialog dialog) {
			return false;
		}
		public Func<bool?> WriteAsync(OutputDocument document) {
			return () => false;
		}
		public Func<bool?> WriteAsync(OutputDocument document, PrintCancelDialog dialog) {
			return () => false;
		}

		public void OpenProperty() {
		}
		public void OpenProperty(IntPtr hWnd) {
		}

		/// <summary>
		/// Only PrintTicketInfo is accepted; any other kind leaves the current info unchanged.
		/// </summary>
		public void SetOutputDeviceInfo(IOutputDeviceInfo deviceifo) {
			if (deviceifo is PrintTicketInfo) {
				OutputDeviceInfo = deviceifo as PrintTicketInfo;
			}
		}

		/// <summary>
		/// If the string can't be turned into a PrintTicketInfo, the previous info stays in place.
		/// </summary>
		public void SetOutputDeviceInfo(string serializedObject) {
			try {
				var p = new PrintTicketInfo(serializedObject);
				OutputDeviceInfo = p;
			} catch { }
		}
		#endregion
	}

	public class KyuyoXpsDocumentWriter : KyuyoWriter {
		/// <summary>
		/// Returns null when the user cancels the save dialog.
		/// </summary>
		public static IWriter CreateWriter(PrintTicket ticket, IEnumerable<string> codes, string chohyoName) {
			var filename = InputFileNameDialog(".xps", "Xps File|*.xps", codes, chohyoName);
			if (filename == null) {
				return null;
			}
			return new KyuyoXpsDocumentWriter(filename, ticket, chohyoName);
		}

		public const string PrinterFullName = "Microsoft XPS Document Writer";

		public KyuyoXpsDocumentWriter(string filename, PrintTicket ticket, string chohyoName)
			: base(filename, ticket, chohyoName) {
			FullName = PrinterFullName;
			Name = FullName;
			DriverName = FullName;
			PortName = "XPSPort";
			_filenameext = ".xps";
		}

		internal override bool SaveFile(FixedDocument doc) {
			try {
				// FileMode.Create replaces an existing file. Any exception during the save makes
				// the method return false.
				var package = Package.Open(_filename, FileMode.Create);
				var xpsDocument = new XpsDocument(package);
				var xpsdw = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
				xpsdw.Write(doc, _ticket);
				xpsDocument.Close();
				package.Close();
				return true;
			}
			catch {
				return false;
			}
		}
	}
}
