/*
 * A form selector fixed to a single form name. Both constructors with a context subscribe
 * UpdateXdocumentSetting to the base UpdateSetting event. That handler records the chosen form in
 * the XML settings element whose name matches CurrentChohyo. OnFormChecked sets the form and
 * reloads the writer, then raises UpdateTaisho and UpdatePrinter in that order.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.Window;
using System.Xml.Linq;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls {
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class KyuyoPrintFormControl : PrintControlBase {
		public const string MynumberIchiranFormName = "マイナンバー一覧";

		/// <summary>
		/// Always returns the constant, so InitControl and OnFormChecked always select the same
		/// form.
		/// </summary>
		public string PrintForm {
			get {
				return MynumberIchiranFormName;
			}
		}

		public event Action UpdatePrinter;

		public event Action UpdateTaisho;

		public KyuyoPrintFormControl(IPrintControlContext incontext, string path, string defaultSettingPath)
			: base(incontext, path, defaultSettingPath) {
			InitializeComponent();
			UpdateSetting += UpdateXdocumentSetting;
		}


		public KyuyoPrintFormControl(IPrintControlContext incontext)
			: base(incontext) {
			InitializeComponent();
			UpdateSetting += UpdateXdocumentSetting;
		}

		public KyuyoPrintFormControl()
			: this(null) {
		}

		public void InitControl() {
			CurrentForm = PrintForm;
		}

		private void UpdateXdocumentSetting() {
			// When no element matches, FirstOrDefault yields null, SetAttributeValue throws, and
			// the catch block adds a new element instead.
			try {
				Xdoc.Descendants("帳票")
					.Where(chohyo => (string)chohyo.Attribute("帳票名") == CurrentChohyo)
					.FirstOrDefault()
					.SetAttributeValue("選択書式", CurrentForm);
			}
			catch {
				// The query is rerun so that an element is added only when none exists, even if
				// the exception came from something else.
				if ((from chohyo in Xdoc.Descendants("帳票")
					 where (string)chohyo.Attribute("帳票名") == CurrentChohyo
					 select chohyo).FirstOrDefault() == null)
					Xdoc.Element("印刷設定").Add(
						new XElement("帳票",
							new XAttribute("帳票名", CurrentChohyo),
							new XAttribute("選択書式", CurrentForm)));
			}
		}

		private void OnFormChecked(object sender, RoutedEventArgs e) {
			CurrentForm = PrintForm;
			
			try {
				// If ReadWriter fails, the default writer is used. If that also fails,
				// CurrentWriter keeps its previous value.
				CurrentWriter = ReadWriter();
			}
			catch {
				try {
					CurrentWriter = IWriterUtil.GetDefaultWriter();
				}
				catch { }
			}

			if (UpdateTaisho != null) {
				UpdateTaisho();
			}

			if (UpdatePrinter != null) {
				UpdatePrinter();
			}
		}

		public virtual double GetOldScaleSetting() {
			return 100;
		}
	}
}
