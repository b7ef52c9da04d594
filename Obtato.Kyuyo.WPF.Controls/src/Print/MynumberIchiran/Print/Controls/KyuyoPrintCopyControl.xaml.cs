/*
 * A copy-count input tied to the current writer's output device info. The PrintCopy setter is the
 * single path for changing the count. It accepts only values of 1 or more, writes them to the
 * device info, then reads the value back. It always rewrites the text box, so an invalid entry
 * reverts to the stored count. The focus and text handlers only validate, color or show the box;
 * they never change the count except through that setter.
 */
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Obtato.CommonApp.Extensions;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.Window;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls {
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class KyuyoPrintCopyControl : PrintControlBase {
		public int PrintCopy {
			get { return _printCopy; }
			set {
				// Values below 1 leave the count unchanged, but the text box below is still
				// rewritten with the previous count.
				if (value >= 1) {
					_printCopy = value;
					if (CurrentWriter != null && CurrentWriter.OutputDeviceInfo != null) {
						CurrentWriter.OutputDeviceInfo.Copy = _printCopy;
						// The value is read back so that the field and the text box show what the
						// device info actually stored.
						_printCopy = CurrentWriter.OutputDeviceInfo.Copy;
					}
				}
				PrintCopyTextBox.Text = _printCopy.ToString();
			}
		}

		private int _printCopy = 1;
		private static readonly Brush NumBoxBrush = new SolidColorBrush(Color.FromRgb(255, 255, 181));


		public KyuyoPrintCopyControl()
			: base(null) {
			InitializeComponent();
		}


		public KyuyoPrintCopyControl(IPrintControlContext incontext)
			: base(incontext) {
			InitializeComponent();
		}

		public void InitControl() {
			var doc = new PrintDocument();
			if (CurrentWriter != null) {
				doc.PrinterSettings.PrinterName = CurrentWriter.FullName;
				// Without device info the count falls back to 1.
				PrintCopy = CurrentWriter.OutputDeviceInfo != null ? CurrentWriter.OutputDeviceInfo.Copy : 1;
			}
		}

		
		private void TextBox_LostFocus(object sender, RoutedEventArgs e) {
			int value = 0;
			// In IndexPart style the box is hidden once it loses focus, and TextBox_GotFocus makes
			// it visible again.
			if (ControlStyle == ControlStyleMode.IndexPart) {
				PrintCopyTextBox.Opacity = 0; 
			} else {
				PrintCopyTextBox.Opacity = 1;
			}
			if (int.TryParse(PrintCopyTextBox.Text, out value)) {
				PrintCopy = value;
			} else {
				// Assigning the property to itself reruns the setter, so text like "abc" is
				// replaced by the stored count, for example "2".
				PrintCopy = PrintCopy;
			}
		}

		/// <summary>
		/// Only positive integers count as valid, so "0" turns the box MistyRose and is later
		/// rejected by the setter.
		/// </summary>
		private bool TryValue(string text, out int value) {
			return (int.TryParse(text, out value) && value > 0);
		}

		private void TextBox_TextChanged(object sender, TextChangedEventArgs e) {
			var textbox = sender as TextBox;
			Brush brush;
			if (ControlStyle == ControlStyleMode.IndexPart) {
				brush = NumBoxBrush;
			} else {
				brush = Brushes.White;
			}
			if (textbox != null) {
				int value;
				textbox.Background =
					TryValue(textbox.Text, out value)
					? brush
					: Brushes.MistyRose;
			}
		}

		private void TextBox_GotFocus(object sender, RoutedEventArgs e) {
			var textbox = sender as TextBox;
			if (textbox != null) {
				textbox.Opacity = 1;
			}
		}

	}
}
