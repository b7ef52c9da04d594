/*
 * Thin user32 P/Invoke wrapper with helpers built on it. SetForegroundWindowWrapper restores a
 * minimized window before activating it. FindSubMenu and FindMenuItem scan a menu by position and
 * compare each item's caption text. IsModalDialogOpened asks for a window's enabled popup and
 * treats it as modal when it has the modal-dialog-frame extended style.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Obtato.Kaikei.Shotoku.Main
{
	/// <summary>
	/// Win32 API
	/// </summary>
	class Win32
	{
		[DllImport("User32.dll")]
		internal static extern bool BringWindowToTop(IntPtr hWnd);

		[DllImport("User32.dll")]
		internal static extern IntPtr GetParent(IntPtr hWnd);

		[DllImport("User32.dll")]
		internal static extern bool IsIconic(IntPtr hWnd);

		[DllImport("User32.dll")]
		internal static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommand nCmdShow);
		/// <summary>
		/// The values are ShowWindow command codes, and several names share one value: Normal and
		/// ShowNormal are both 1, and Max equals ForceMinimize.
		/// </summary>
		internal enum ShowWindowCommand : int
		{
			Hide = 0,
			ShowNormal = 1,
			Normal = 1,
			ShowMinimized = 2,
			ShowMaximized = 3,
			Maximize = 3,
			ShowNoActivate = 4,
			Show = 5,
			Minimize = 6,
			ShowMinNoActive = 7,
			ShowNA = 8,
			Restore = 9,
			ShowDefault = 10,
			ForceMinimize = 11,
			Max = 11
		}

		[DllImport("User32.dll")]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);

		public static void SetForegroundWindowWrapper(IntPtr hwnd)
		{
			// A minimized window is brought back to its normal size first so that activation shows
			// it.
			if (Win32.IsIconic(hwnd))
			{
				Win32.ShowWindow(hwnd, Win32.ShowWindowCommand.Restore);
			}
			Win32.SetForegroundWindow(hwnd);
		}

		[DllImport("User32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, int msg, uint wParam, IntPtr lParam);

		[DllImport("User32.dll")]
		internal static extern int PostMessage(IntPtr hWnd, int msg, uint wParam, IntPtr lParam);

		#region メニュー関連

		/// <summary>
		/// Makes GetMenuString treat its item argument as a zero-based position rather than a
		/// command ID.
		/// </summary>
		internal const uint MF_BYPOSITION = 0x400;

		[DllImport("user32.dll", SetLastError = true)]
		internal static extern IntPtr GetMenu(IntPtr hWnd);

		[DllImport("user32.dll", SetLastError = true)]
		internal static extern IntPtr GetSubMenu(IntPtr hMenu, int nPos);

		[DllImport("user32.dll", SetLastError = true)]
		internal static extern int GetMenuItemCount(IntPtr hMenu);

		[DllImport("user32.dll", SetLastError = true)]
		internal static extern uint GetMenuItemID(IntPtr hMenu, int nPos);

		[DllImport("user32.dll")]
		internal static extern int GetMenuString(IntPtr hMenu, int uIDItem,
											   [Out()]
											   [MarshalAs(UnmanagedType.LPStr)]
											   StringBuilder lpString,
											   int nMaxCount,
											   uint uFlag);

		/// <summary>
		/// キャプションが一致するサブメニューを取得する。
		/// </summary>
		public static IntPtr FindSubMenu(IntPtr hMenu, string caption)
		{
			// GetMenuItemCount is called on every pass; on failure it returns -1 and the loop does
			// not run.
			for (int i = 0; i < GetMenuItemCount(hMenu); i++)
			{
				// Taken before the caption check; for a matching item without a submenu this is
				// IntPtr.Zero, the same value as "not found".
				IntPtr subMenu = GetSubMenu(hMenu, i);
				StringBuilder sb = new StringBuilder(100);

				// Reads at most 99 characters plus the terminator, so longer captions come back
				// cut short and never match. The comparison is exact and case-sensitive, so any &
				// mnemonic must be part of caption.
				GetMenuString(hMenu, i, sb, 100, MF_BYPOSITION);

				if (sb.ToString() == caption)
				{
					return subMenu;
				}
			}

			return IntPtr.Zero;
		}

		/// <summary>
		/// キャプションが一致するメニュー項目の位置を取得する。
		/// </summary>
		public static int FindMenuItem(IntPtr hMenu, string caption)
		{
			for (int i = 0; i < GetMenuItemCount(hMenu); i++)
			{
				StringBuilder sb = new StringBuilder(100);

				GetMenuString(hMenu, i, sb, 100, MF_BYPOSITION);

				if (sb.ToString() == caption)
				{
					return i;
				}
			}

			// -1 means no caption matched, which also covers an empty or invalid menu.
			return -1;
		}
		#endregion

		#region モーダルチェック用

		/// <summary>
		/// GetWindow command that returns the enabled popup owned by the window.
		/// </summary>
		internal const int GW_ENABLEDPOPUP = 6;
		internal const int WS_EX_DLGMODALFRAME = 0x0001;

		[DllImport("user32")]
		internal static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		internal struct WINDOWINFO
		{
			/// <summary>
			/// Must hold the structure size before GetWindowInfo is called.
			/// </summary>
			public int cbSize;
			/// <summary>
			/// These eight private ints take the place of the window and client rectangles, keeping
			/// the later public fields at the offsets GetWindowInfo writes.
			/// </summary>
			private int dwWindowLeft;
			private int dwWindowTop;
			private int dwWindowCX;
			private int dwWindowCY;
			private int dwClientLeft;
			private int dwClientTop;
			private int dwClientCX;
			private int dwClientCY;
			public int dwStyle;
			public int dwExStyle;
			public int dwWindowStatus;
			public uint cxWindowBorders;
			public uint cyWindowBorders;
			public short atom;
			public short wCreatorVersion;
		}

		[DllImport("user32")]
		internal static extern bool GetWindowInfo(IntPtr hWnd, out WINDOWINFO lpWI);

		/// <summary>
		/// モーダルダイアログが開いているか
		/// </summary>
		/// <returns>bool</returns>
		public static bool IsModalDialogOpened(IntPtr hWndParent)
		{
			// フォーカスがある親ウィンドウのハンドルから、有効なＰｏｐｕｐ（子）ウィンドウを取得
			IntPtr hPopup = GetWindow(hWndParent, GW_ENABLEDPOPUP);

			// 有効なＰｏｐｕｐウィンドウが取得できない
			// または、取得したハンドルが親ウィンドウのハンドルと同じ場合、モーダルダイアログを開いていないと判断する
			if (hPopup == IntPtr.Zero || hPopup == hWndParent)
			{
				return false;
			}

			// A popup whose dwExStyle has bit 0x0001 set counts as modal; an owned popup without
			// that bit returns false.
			WINDOWINFO wi = new WINDOWINFO();
			wi.cbSize = Marshal.SizeOf(typeof(WINDOWINFO));
			GetWindowInfo(hPopup, out wi);


			// スタイルが通常のモーダルダイアログのスタイルの場合
			if ((wi.dwExStyle & WS_EX_DLGMODALFRAME) == WS_EX_DLGMODALFRAME)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion
	}
}
