/*
 * A COM-visible host for OfficeStationLandingPageView inside a native parent window. CreateControl
 * has to be called before the other members: it sets up a 100 ms refresh timer, records the parent
 * and main handles, creates a visible child HwndSource sized to the view, and hooks WndProc into
 * it. On WM_PAINT the hook repaints the main window and arms the timer. RefreshWindow later does
 * one full repaint including children and sets redrow, so the paint it causes does not arm the
 * timer again. A left-button hit test on the caption starts a drag of the parent's parent window.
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
	/// <summary>
	/// 届出はオフィスステーションからのお知らせ画面表示のためのクラスです
	/// </summary>
	[ComVisible(true)]
	[Guid("E0DDB187-32E3-4BCB-AB4C-1D7D76BCE134")]
	public class OfficeStationLandingPageControl : IOfficeStationLandingPageControl, IDisposable
	{
		/// <summary>
		/// WS_CHILD
		/// </summary>
		private const int WS_CHILD = 0x40000000;

		/// <summary>
		/// WS_VISIBLE
		/// </summary>
		private const int WS_VISIBLE = 0x10000000;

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
		private bool redrow;

		/// <summary>
		/// インストーラ親
		/// </summary>
		private IntPtr parent;

		/// <summary>
		/// WinMain
		/// </summary>
		private IntPtr mainWindow;

		/// <summary>
		/// FormView
		/// </summary>
		private OfficeStationLandingPageView view;

		/// <summary>
		/// HwndSource
		/// </summary>
		private HwndSource hWndSource;

		/// <summary>
		/// CreateControl
		/// </summary>
		/// <param name="parent">親</param>
		/// <param name="mainWindow">NaviWindow</param>
		/// <returns>ウィンドウハンドル</returns>
		[EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		public IntPtr CreateControl(IntPtr parent, IntPtr mainWindow)
		{
			try
			{
				this.refreshTimer = new DispatcherTimer();
				this.refreshTimer.Interval = TimeSpan.FromMilliseconds(RefleshTime);
				// The timer is created before the hook is installed, since WndProc uses it without
				// a null check.
				this.refreshTimer.Tick += this.RefreshWindow;

				this.mainWindow = mainWindow;
				this.parent = parent;

				HwndSourceParameters hparams = new HwndSourceParameters("OfficeStationLandingPageView");
				hparams.ParentWindow = parent;
				// These styles make the view's window a visible child drawn inside parent, not a
				// separate top-level window.
				hparams.WindowStyle = WS_VISIBLE | WS_CHILD;
				this.view = new OfficeStationLandingPageView(parent);
				this.hWndSource = new HwndSource(hparams);
				this.hWndSource.SizeToContent = SizeToContent.WidthAndHeight;
				this.hWndSource.AddHook(new HwndSourceHook(this.WndProc));
				// The view is created before the HwndSource and attached only after WndProc is
				// hooked in.
				this.hWndSource.RootVisual = this.view;

				return this.hWndSource.Handle;
			}
			catch (Exception)
			{
				throw;
			}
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
			// 2 is the Win32 HTCAPTION hit-test code, used in the drag message below.
			IntPtr hitTest = new IntPtr(2);

			if (msg == WM_PAINT)
			{
				// Stopping and restarting on each paint delays the full redraw. For example,
				// paints at 0 ms and 40 ms give one tick, at 140 ms.
				if (this.refreshTimer.IsEnabled)
				{
					this.refreshTimer.Stop();
				}

				// redrow is true only for the paint triggered by RefreshWindow. That paint resets
				// the flag and does not arm the timer, which ends the cycle.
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

				// The hosted window itself is invalidated and erased on every WM_PAINT, whatever
				// happened above.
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
				// The screen x is in the low 16 bits of lParam and y in the next 16. Casting to
				// short keeps negative multi-monitor coordinates, so 0xFFFE becomes -2.
				Point screenPoint = new Point(unchecked((short)(lParam.ToInt64() & 0xFFFF)), unchecked((short)((lParam.ToInt64() >> 16) & 0xFFFF)));
				Point point = this.view.PointFromScreen(screenPoint);

				// ドラッグ
				if (this.view.CaptionRect.Contains(point) && Mouse.LeftButton == MouseButtonState.Pressed)
				{
					// WM_NCLBUTTONDOWN with HTCAPTION sent to the parent of parent makes Windows
					// move that window as though its caption were dragged.
					Win32Adapter.SendMessage(Win32Adapter.GetParent(this.parent), WM_NCLBUTTONDOWN, hitTest, IntPtr.Zero);
				}
			}

			// handled stays false, so WPF and default processing still see every message.
			return IntPtr.Zero;
		}

		/// <summary>
		/// RefreshWindow
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void RefreshWindow(Object sender, EventArgs e)
		{
			// The timer is stopped first so this handler runs once per arming.
			this.refreshTimer.Stop();

			Win32Adapter.RedrawWindow(
				this.mainWindow,
				IntPtr.Zero,
				IntPtr.Zero,
				Win32Adapter.RDW.RDW_Invalidate
				| Win32Adapter.RDW.RDW_Erase
				| Win32Adapter.RDW.RDW_AllChildren
				| Win32Adapter.RDW.RDW_EraseNow);

			// This tells the next WM_PAINT that it comes from this full redraw, so it clears the
			// flag instead of arming the timer again.
			this.redrow = true;
		}

		/// <summary>
		/// SizeChange
		/// </summary>
		[EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		public void SizeChange()
		{
			if (this.view != null)
			{
				// The null check means a call made before CreateControl does nothing.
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
				// Focus has no effect unless Focusable is true, so the flag is set first.
				this.view.Focusable = true;
				this.view.Focus();
			}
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
			// Once disposed, both a second Dispose and the finalizer return here.
			if (this.isDisposed)
			{
				return;
			}

			if (disposing)
			{
				// The managed HwndSource is released only when called from Dispose, not from the
				// finalizer.
				this.hWndSource.Dispose();
				this.hWndSource = null;
			}

			this.isDisposed = true;
		}

		/// <summary>
		/// Finalizer
		/// </summary>
		~OfficeStationLandingPageControl()
		{
			this.Dispose(false);
		}

		#endregion IDisposable Members
	}
}
