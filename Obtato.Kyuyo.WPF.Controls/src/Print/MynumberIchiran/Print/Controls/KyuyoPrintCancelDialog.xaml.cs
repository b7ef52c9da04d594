/*
 * A print-progress window with two message lines and a cancel button. The constructor picks an
 * owner window to center on. If there is no application main window, or the main window is itself
 * one of these dialogs, it uses the process's main window handle through WindowInteropHelper;
 * otherwise the owner is the main window. UpdateStatus can be called from any thread, because each
 * change is marshalled onto the dialog's dispatcher. Cancel either raises OnCancelClickHandler or
 * closes the dialog.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls {
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class KyuyoPrintCancelDialog : Window {
		public event Action OnCancelClickHandler;

		public bool? Result { get; set; }

		public KyuyoPrintCancelDialog() {
			InitializeComponent();
			Title = "印刷";
			if (Owner == null) {
				if (Application.Current == null
					|| Application.Current.MainWindow == null
					|| Application.Current.MainWindow is KyuyoPrintCancelDialog) {
					// A Win32 owner handle is used here so that a dialog that is itself the main
					// window never becomes its own owner.
					var helper = new WindowInteropHelper(this);
					helper.Owner = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
					WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
				} else {
					Owner = Application.Current.MainWindow;
					WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
				}
			}
		}

		public KyuyoPrintCancelDialog(string title, string target)
			:this() {
			Title = title;
			MessageLine1.Content = target;
		}

		/// <summary>
		/// Runs act synchronously on the dialog's UI thread. Exceptions thrown by act and by
		/// Dispatcher.Invoke are both discarded, so a status update never throws to the caller.
		/// </summary>
		protected void InvokeMethod(Action act) {
			try {
				Dispatcher.Invoke(
					new Action(() => {
						try { act(); }
						catch { }
					})
				);
			} catch { }
		}

		/// <summary>
		/// When a subscriber exists, the dialog stays open and closing is left to that subscriber.
		/// </summary>
		protected virtual void OnCancelClick(object sender, RoutedEventArgs e) {
			if (OnCancelClickHandler != null) {
				OnCancelClickHandler();
			} else {
				Close();
			}
		}

		/// <summary>
		/// A null argument leaves its line unchanged, while an empty string clears it.
		/// </summary>
		public void UpdateStatus(string state1, string state2) {
			if (state1 != null) {
				InvokeMethod(() => { MessageLine1.Content = state1; });
			}
			if (state2 != null) {
				InvokeMethod(() => { MessageLine2.Content = state2; });
			}
		}
	}
}
