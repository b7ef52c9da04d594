/*
 * Embeds the KokyakuNaviControl WPF tree in a Win32 child window of a host-supplied parent.
 * CreateControl must be called first: it builds the refresh timer, the control and the HwndSource,
 * and until then SizeChange and SetNaviFocus do nothing. A message hook on the child window
 * answers each WM_PAINT by repainting the child and usually the main window. The _Redraw flag, set
 * by the timer tick, lets the next paint skip the main-window repaint once.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Obtato.Kokyaku.Navi.ViewModels;
using Obtato.Kokyaku.Navi.Controls;
using System.Runtime.InteropServices;

namespace Obtato.Kokyaku.Navi
{
    [
        Guid("608CF6B4-0673-4AC0-A58D-D02FE6B2A595")
    ]
    public class KokyakuNavi : IKokyakuNavi, IDisposable
    {
        #region private

        /// <summary>
        /// Adding this style bit to WS_VISIBLE at creation gives 0x50000000, the same as OR-ing
        /// them, because the bits do not overlap.
        /// </summary>
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        /// <summary>
        /// Timer interval in milliseconds.
        /// </summary>
        private const int REFRESHTIME = 100;

        private KokyakuNaviControl _KokyakuNavi;
        private HwndSource _hwndSource;
        private bool disposed = false;
        private IntPtr _mainWnd;
        /// <summary>
        /// Set to true by RefreshWindow after it repaints the main window. The next WM_PAINT reads
        /// it, skips its own main-window repaint and clears it again.
        /// </summary>
        private bool _Redraw = false;
        private System.Windows.Threading.DispatcherTimer _refreshTimer;

        #endregion

        #region Dispose
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">true when called from Dispose()</param>
        protected virtual void Dispose(bool disposing)
        {
            // Calls after the first do nothing, so disposing twice is harmless.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (_hwndSource != null)
                    {
                        _hwndSource.Dispose();
                    }
                }

                this.disposed = true;
            }
        }

        #endregion

        #region create/close

        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parent, IntPtr mainWnd, int isOpenData, string regkey)
        {
            _refreshTimer = new System.Windows.Threading.DispatcherTimer();
            _refreshTimer.Interval = TimeSpan.FromMilliseconds(REFRESHTIME);
            _refreshTimer.Tick += new EventHandler(RefreshWindow);

            System.Windows.Interop.HwndSourceParameters hwndParams =
                       new System.Windows.Interop.HwndSourceParameters("KokyakuNavi");
            hwndParams.ParentWindow = parent;
            hwndParams.WindowStyle = WS_VISIBLE + WS_CHILD;

            // The control receives the host parent handle, not the child window handle created
            // below.
            _KokyakuNavi = new KokyakuNaviControl(parent, isOpenData, regkey);

            _hwndSource = new HwndSource(hwndParams);

            _mainWnd = mainWnd;

            // The child window takes its size from the WPF content instead of from fixed
            // parameters.
            _hwndSource.SizeToContent = SizeToContent.WidthAndHeight;
            // The hook is attached before RootVisual is set, so it is already in place for the
            // paints that showing the content causes.
            _hwndSource.AddHook(
                     new HwndSourceHook(WndProc));
            _hwndSource.RootVisual = _KokyakuNavi;

            // The host receives the child window handle so it can place and size that window.
            return _hwndSource.Handle;
        }

        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public void SizeChange()
        {
            if (_KokyakuNavi != null)
            {
                _KokyakuNavi.SizeChange();
            }
        }

        public void SetNaviFocus()
        {
            if (_KokyakuNavi != null)
            {
                // WPF's Focus does nothing on an element that is not focusable, so Focusable is
                // set first.
                _KokyakuNavi.Focusable = true;
                _KokyakuNavi.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Never sets handled, so WPF still processes every message after this hook, including
        /// WM_PAINT.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_PAINT)
            {
                if (_refreshTimer.IsEnabled)
                {
                    _refreshTimer.Stop();
                }
                // For example, if a tick has just repainted the main window with _Redraw set to
                // true, this paint only clears the flag and does not repaint the main window
                // again.
                if (!_Redraw)
                {
                    NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
                }
                else
                {
                    _Redraw = false;
                }
                NativeMethods.RedrawWindow(_hwndSource.Handle, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
            }
            return IntPtr.Zero;
        }

        private const int WM_PAINT = 0xF;

        /// <summary>
        /// Runs once per start: it stops its own timer, then repaints the main window including all
        /// child windows, and marks that repaint for the next WM_PAINT.
        /// </summary>
        private void RefreshWindow(Object sender, EventArgs e)
        {
            _refreshTimer.Stop();
            NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_AllChildren | NativeMethods.RDW.RDW_EraseNow);
            _Redraw = true;
        }
    }
}
