/*
 * A COM-visible bridge that embeds NenchoSpecialLandingPageView as a child window of a native
 * host. CreateControl must run first: it creates the refresh timer, stores the handles, builds a
 * child HwndSource under parent with WndProc as its hook, and returns that window's handle.
 * WndProc and RefreshWindow share the timer and the redrow flag to run one delayed full repaint of
 * the main window after painting settles. A left-button press on the view's caption drags the
 * parent's own parent window.
 */
using System;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
	[ComVisible(true)]
	[Guid("83C094B4-82D0-427D-87E7-E96A74A82FE3")]
	public class NenchoSpecialPageControl : INenchoSpecialPageControl, IDisposable
	{
		/// <summary>
		/// WM_PAINT
		/// </summary>
		private const int WM_PAINT = 0x0F;

		/// <summary>
		/// WM_NCHITTEST
		/// </summary>
		private const int WM_NCHITTEST = 0x0084;

		/// <summary>
		/// Handle the non-client area.
		/// </summary>
		private const uint WM_NCLBUTTONDOWN = 0xA1;

		/// <summary>
		/// WinMain
		/// </summary>
		private IntPtr mainWindow;

		/// <summary>
		/// インストーラ親
		/// </summary>
		private IntPtr parentWindow;

		/// <summary>
		/// HwndSource
		/// </summary>
		private HwndSource hWndSource;

		/// <summary>
		/// 1000分の1秒単位
		/// </summary>
		private const int RefleshTime = 100;

		/// <summary>
		/// Timer
		/// </summary>
		private DispatcherTimer refreshTimer;

		/// <summary>
		/// 再描画
		/// </summary>
		private bool redrow = false;

		/// <summary>
		/// FormView
		/// </summary>
		private NenchoSpecialLandingPageView view;

		/// <summary>
		/// CreateControl
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="mainWindow"></param>
		/// <returns>ウィンドウハンドル</returns>
		[EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		public IntPtr CreateControl(IntPtr parent, IntPtr mainWindow)
		{
			try
			{
				this.refreshTimer = new DispatcherTimer();
				this.refreshTimer.Interval = TimeSpan.FromMilliseconds(RefleshTime);
				// The timer exists before the hook is added below, because WndProc stops and
				// starts it without a null check.
				this.refreshTimer.Tick += this.RefreshWindow;

				this.mainWindow = mainWindow;
				this.parentWindow = parent;

				HwndSourceParameters hparams = new HwndSourceParameters("NenchoSpecialLandingPageView");
				hparams.ParentWindow = parent;
				hparams.WindowStyle = 0x10000000 | 0x40000000; // WS_VISIBLE | WS_CHILD
				this.view = new NenchoSpecialLandingPageView(parent);
				this.hWndSource = new HwndSource(hparams);
				this.hWndSource.SizeToContent = SizeToContent.WidthAndHeight;
				this.hWndSource.AddHook(new HwndSourceHook(this.WndProc));
				this.hWndSource.RootVisual = this.view;

				return this.hWndSource.Handle;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// RefreshWindow
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void RefreshWindow(Object sender, EventArgs e)
		{
			// The timer is stopped at once so each Start yields only a single tick.
			this.refreshTimer.Stop();

			Win32Adapter.RedrawWindow(
				this.mainWindow,
				IntPtr.Zero,
				IntPtr.Zero,
				Win32Adapter.RDW.RDW_Invalidate
				| Win32Adapter.RDW.RDW_Erase
				| Win32Adapter.RDW.RDW_AllChildren
				| Win32Adapter.RDW.RDW_EraseNow);

			// This marks the next WM_PAINT as coming from this full redraw. WndProc then clears
			// the flag instead of arming the timer again, so the two do not keep triggering each
			// other.
			this.redrow = true;
		}

		/// <summary>
		/// WndProc
		/// </summary>
		/// <param name="hwnd">ウィンドウハンドル</param>
		/// <param name="msg">メッセージ</param>
		/// <param name="wParam">付属情報</param>
		/// <param name="lParam">付属情報</param>
		/// <param name="handled">処理済みかどうか</param>
		/// <returns>結果</returns>
		private IntPtr WndProc(
			IntPtr hwnd,
			int msg, IntPtr wParam,
			IntPtr lParam,
			ref bool handled)
		{
			IntPtr hitTest = new IntPtr(2);

			if (msg == WM_PAINT)
			{
				// Restarting on every paint pushes the full redraw back. For example, paints at 0
				// ms and 60 ms leave one tick, at 160 ms.
				if (this.refreshTimer.IsEnabled)
				{
					this.refreshTimer.Stop();
				}

				if (!this.redrow)
				{
					Win32Adapter.RedrawWindow(
						this.mainWindow,
						IntPtr.Zero,
						IntPtr.Zero,
						 Win32Adapter.RDW.RDW_Invalidate
						 | Win32Adapter.RDW.RDW_Erase
						 | Win32Adapter.RDW.RDW_EraseNow);

					this.refreshTimer.Start();
				}
				else
				{
					this.redrow = false;
				}

				// The child window is invalidated and erased on every WM_PAINT, whether or not the
				// timer was armed.
				Win32Adapter.RedrawWindow(
					this.hWndSource.Handle,
					IntPtr.Zero,
					IntPtr.Zero,
					Win32Adapter.RDW.RDW_Invalidate
					| Win32Adapter.RDW.RDW_Erase
					| Win32Adapter.RDW.RDW_EraseNow);
			}

			if (msg == WM_NCHITTEST)
			{
				// lParam holds the screen x in its low 16 bits and y in the next 16. The short
				// casts keep them signed, so 0xFFFF becomes -1 on a monitor left of or above the
				// primary one.
				Point screenPoint = new Point(unchecked((short)(lParam.ToInt64() & 0xFFFF)), unchecked((short)((lParam.ToInt64() >> 16) & 0xFFFF)));
				Point point = this.view.PointFromScreen(screenPoint);

				// ドラッグ
				if (this.view.CaptionRect.Contains(point) && Mouse.LeftButton == MouseButtonState.Pressed)
				{
					// Sending WM_NCLBUTTONDOWN with hitTest 2 (HTCAPTION) to the parent of
					// parentWindow makes Windows move that window as if its title bar were
					// dragged.
					Win32Adapter.SendMessage(Win32Adapter.GetParent(this.parentWindow), WM_NCLBUTTONDOWN, hitTest, IntPtr.Zero);
				}
			}

			// handled is never set and zero is returned, so WPF goes on processing every message
			// as usual.
			return IntPtr.Zero;
		}

		/// <summary>
		/// SizeChange
		/// </summary>
		[EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		public void SizeChange()
		{
			if (this.view != null)
			{
				this.view.SizeChange();
			}
		}

		/// <summary>
		/// フォーカスを設定
		/// </summary>
		public void SetFocus()
		{
			if (this.view != null)
			{
				// Focusable is set first because Focus has no effect on an element that is not
				// focusable.
				this.view.Focusable = true;
				this.view.Focus();
			}
		}

		/// <summary>
		/// R1サーバ判定
		/// </summary>
		/// <returns>結果</returns>
		public bool GetIsR1()
		{
			return false;
		}

		#region IDisposable Members

		private bool isDisposed;

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing">Dispose呼ばれたかどうか</param>
		protected virtual void Dispose(bool disposing)
		{
			if (this.isDisposed)
			{
				return;
			}

			if (disposing)
			{
				// The managed HwndSource is released only on the Dispose path, never from the
				// finalizer.
				this.hWndSource.Dispose();
				this.hWndSource = null;
			}

			this.isDisposed = true;
		}

		/// <summary>
		/// Finalizer
		/// </summary>
		~NenchoSpecialPageControl()
		{
			this.Dispose(false);
		}

		#endregion IDisposable Members
	}
}
