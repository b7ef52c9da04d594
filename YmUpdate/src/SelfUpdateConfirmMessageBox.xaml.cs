/*
 * Modal OK/Cancel confirmation with a system warning icon, reached only through the static Show
 * because the constructor is private. The constructor sets the caption and icon, appends a UAC
 * note on Windows NT 6.0 or later, and wires each button to record its result and close. On
 * Loaded, the window hooks its message loop so that Alt+F4 becomes Escape, and it strips the
 * size-related entries from the system menu. Window_Closed turns a result that is still None into
 * Cancel, so any close without a button reads as Cancel.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Obtato.YmUpdate.Properties;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// SelfUpdateConfirmMessageBox.xaml の相互作用ロジック
	/// </summary>
	public partial class SelfUpdateConfirmMessageBox : Window
	{
		private static readonly Obtato.YmUtil.Logger log = new Obtato.YmUtil.Logger();

		#region private メンバー

		/// <summary>
		/// メッセージボックスの戻り値
		/// </summary>
		private MessageBoxResult _result;

		#endregion

		/// <summary>
		/// プライベートコンストラクタ
		/// </summary>
		private SelfUpdateConfirmMessageBox()
		{
			InitializeComponent();

			Title = Properties.Resources.AppCaption;
			// Converts the GDI warning icon handle into a WPF BitmapSource for the image control.
			IconImage.Source = Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Warning.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

			AddUacNote();

			_result = MessageBoxResult.None;

			OKButton.Click += (sender, e) =>
			{
				_result = MessageBoxResult.OK;
				Close();
			};

			CancelButton.Click += (sender, e) =>
			{
				_result = MessageBoxResult.Cancel;
				Close();
			};
		}

		#region Mouth Event

		/// <summary>
		/// Version 6.0 is Windows Vista, the first NT release with UAC, so earlier systems get no
		/// note.
		/// </summary>
		private void AddUacNote()
		{
			OperatingSystem os = Environment.OSVersion;
			if (os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 0))
			{
				StringBuilder note = new StringBuilder();
				note.AppendLine();
				note.AppendLine();
				note.Append("※ユーザーアカウント制御 (UAC) が有効である場合、権限を昇格する必要があります。");
				MessageBlock.Inlines.Add(note.ToString());
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			IntPtr hWnd = new WindowInteropHelper(this).Handle;
			HwndSource source = HwndSource.FromHwnd(hWnd);
			source.AddHook(new HwndSourceHook(WndProc));

			IntPtr menu = NativeMethods.GetSystemMenu(hWnd, false);
			int count = NativeMethods.GetMenuItemCount(menu);

			// The guard keeps count - 2 from going negative. The position-based removal runs first
			// because later removals shift positions: with the standard seven-item menu, position
			// 5 is the entry just above the last one.
			if (count > 1)
			{
				NativeMethods.RemoveMenu(menu, (uint)(count - 2), (uint)(NativeMethods.MF_BYPOSITION | NativeMethods.MF_REMOVE));	// 区切り線
				NativeMethods.RemoveMenu(menu, NativeMethods.SC_MAXIMIZE, NativeMethods.MF_REMOVE);
				NativeMethods.RemoveMenu(menu, NativeMethods.SC_MINIMIZE, NativeMethods.MF_REMOVE);
				NativeMethods.RemoveMenu(menu, NativeMethods.SC_SIZE, NativeMethods.MF_REMOVE);
				NativeMethods.RemoveMenu(menu, NativeMethods.SC_RESTORE, NativeMethods.MF_REMOVE);
				NativeMethods.DrawMenuBar(hWnd);
			}
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			if (_result == MessageBoxResult.None)
				_result = MessageBoxResult.Cancel;
		}

		/// <summary>
		/// Failures to start the page are logged as fatal and not rethrown.
		/// </summary>
		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Webページを開く
				System.Diagnostics.Process.Start("https://www.update-support.example/ou/aut/");
			}
			catch (Exception ex)
			{
				new Obtato.YmUtil.Logger().Fatal(new IxroTo.Log.MaintenanceCode(30000), "システムエラーが発生しました。", ex);
			}
		}

		#endregion

		/// <summary>
		/// メッセージボックスを表示します。
		/// </summary>
		/// <returns>メッセージボックスの戻り値</returns>
		public static MessageBoxResult Show()
		{
			// A fresh instance is made per call, and _result is read after ShowDialog returns,
			// once Window_Closed has settled it.
			SelfUpdateConfirmMessageBox mb = new SelfUpdateConfirmMessageBox();
			mb.ShowDialog();
			return mb._result;
		}

		#region Native method

		private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// Marking the message handled stops the default Alt+F4 close; an Escape keydown is
			// sent to the same window instead.
			if (msg == NativeMethods.WM_SYSKEYDOWN && wParam.ToInt32() == NativeMethods.VK_F4)
			{
				NativeMethods.SendMessage(hwnd, NativeMethods.WM_KEYDOWN, (IntPtr)NativeMethods.VK_ESCAPE, IntPtr.Zero);
				handled = true;
			}

			return IntPtr.Zero;
		}

		/// <summary>
		/// Standard user32 message, virtual-key, system-command and menu-flag values used by the
		/// menu stripping and the key hook.
		/// </summary>
		internal static class NativeMethods
		{
			public const int MF_BYPOSITION = 0x00000400;
			public const int MF_REMOVE = 0x00001000;

			public const int WM_KEYDOWN = 0x0100;
			public const int WM_SYSKEYDOWN = 0x0104;

			public const int VK_F4 = 0x73;
			public const int VK_ESCAPE = 0x1B;

			public const int SC_MAXIMIZE = 0xF030;
			public const int SC_MINIMIZE = 0xF020;
			public const int SC_SIZE = 0xF000;
			public const int SC_RESTORE = 0xF120;

			[DllImport("user32.dll", SetLastError = false)]
			public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

			[DllImport("user32.dll", SetLastError = false)]
			public static extern int GetMenuItemCount(IntPtr hMenu);

			[DllImport("user32.dll", SetLastError = false)]
			public static extern bool DrawMenuBar(IntPtr hWnd);

			[DllImport("user32.dll", SetLastError = false)]
			public static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);

			[DllImport("user32.dll", SetLastError = false)]
			public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		}

		#endregion
	}
}
