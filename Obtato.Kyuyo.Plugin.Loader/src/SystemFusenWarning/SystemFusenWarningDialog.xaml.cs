/*
 * Code-behind for a modal warning dialog that closes only through its proceed button. The
 * constructor hooks SourceInitialized, where the last two system-menu items are removed through
 * user32 calls. Window_Closing cancels any close while DialogResult isn't true, so only
 * show_shinkokusho_Click, which sets it to true before calling Close, lets the window shut. The
 * help button opens help by HelpId and writes an operation log entry with this dialog's ID.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;

namespace Obtato.Kyuyo.Plugin.Loader.SystemFusenWarning
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class SystemFusenWarningDialog
	{
		#region 定数(Const)

		/// <summary>ヘルプボタンを非表示にする時に使用.</summary>
		private const int MF_BYPOSITION = 0x400;

		/// <summary>ヘルプボタンを非表示にしたら使用.</summary>
		private const int MF_DISABLED = 0x2;

		/// <summary>ダイアログ名ID</summary>
		private const string DISPID_システムふせん警告 = "P21003";

		#endregion

		#region DLL関連

		/// <summary>
		/// システムメニューを検出する為のDLL
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern IntPtr GetSystemMenu(IntPtr hwnd, int revert);
		/// <summary>
		/// システムメニューにある数を取得する為のDLL
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int GetMenuItemCount(IntPtr hmenu);
		/// <summary>
		/// ヘルプボタンを除く為のDLL
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int RemoveMenu(IntPtr hmenu, int npos, int wflags);
		/// <summary>
		/// ウインドウの状態切替の為のDLL
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int DrawMenuBar(IntPtr hwnd);

		#endregion

		/// <summary>
		/// HowNoマネージャから取得したヘルプのID.
		/// </summary>
		public int HelpId { get; set; }

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public SystemFusenWarningDialog()
		{
			try
			{
			InitializeComponent();

				// The native handle exists only from SourceInitialized on, so the system-menu
				// edits must wait for that event.
				SourceInitialized += SystemFusenWarningDialog_SourceInitialized;

			DialogResult = false;
		}
			catch (System.Exception exp)
		{
		}
		}

		/// <summary>引き継げボタンをクリックしたらDialogをTrueに返す。</summary>
		private void show_shinkokusho_Click(object sender, RoutedEventArgs e)
		{
			// DialogResult must be true before Close, or Window_Closing cancels the close.
			DialogResult = true;
			Close();
		}

		/// <summary>ヘルプボタンをクリックしたら「HelpManager」を呼び出す。</summary>
		private void show_help_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				HelpManager.Instance.ShowHelp((ulong)HelpId);
				// The type and target entries are written first and only then flushed.
				Obtato.YmActivateProxy.Managed.StartupProxy.WriteOpeLogString17("Type", "Help");
				Obtato.YmActivateProxy.Managed.StartupProxy.WriteOpeLogString17("Target", DISPID_システムふせん警告);
				Obtato.YmActivateProxy.Managed.StartupProxy.WriteOpeLogFlush17();
			}
			catch (Exception exp)
			{
				// Any failure in help or logging is shown as a message box with the full exception
				// text instead of being propagated.
				System.Windows.Forms.MessageBox.Show(exp.ToString());
			}
		}

		#region ヘルプボタン非表示

		/// <summary>
		/// ウインドウが最初に開く時に、ヘルプボタンを非表示にする。
		/// 最小化とクローズボタンだけを表示する。
		/// </summary>
		private void SystemFusenWarningDialog_SourceInitialized(object sender, EventArgs e)
		{
			WindowInteropHelper wih = new WindowInteropHelper(this);
			IntPtr hwnd = wih.Handle;
			IntPtr hmenu = GetSystemMenu(hwnd, 0);
			int cnt = GetMenuItemCount(hmenu);
			// Positions count from the end: with 7 items, index 6 goes first and then index 5.
			// Removing the last item first leaves cnt - 2 on the same item.
			RemoveMenu(hmenu, cnt - 1, (MF_BYPOSITION | MF_DISABLED));
			RemoveMenu(hmenu, cnt - 2, (MF_BYPOSITION | MF_DISABLED));
			// Redraws the caption so the menu change shows at once.
			DrawMenuBar(hwnd);
		}

		#endregion

		/// <summary>ウインドウが最初に開く時に、引き継げボタンにフォーカスを設ける。</summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			Keyboard.Focus(show_shinkokusho);
		}

		/// <summary>DialogResultがTrueでない時は、閉じない。</summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (DialogResult != true)
			{
				// This also blocks the close box and Alt+F4 while DialogResult is false or null.
				e.Cancel = true;
			}
		}
	}
}
