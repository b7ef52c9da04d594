/*
 * Creates an invisible, zero-sized, borderless WPF window owned by a native parent window and
 * exposes its handle as Handle. The window is created in the constructor. If any step throws, the
 * partly made window is closed and Handle falls back to the parent's handle. Dispose and the
 * finalizer both close the window and set Handle to zero, and repeat calls do nothing once the
 * window field is null.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    class DummyWindowManager : IDisposable
    {
        private IntPtr hParentWnd;
        private IntPtr hWnd;
        private Window dummyWnd;
        public IntPtr Handle
        {
            get { return hWnd; }
        }
        public DummyWindowManager(IntPtr parent)
        {
            CreateWindow(parent);
        }
        ~DummyWindowManager()
        {
            this.Dispose();
        }
        public void Dispose()
        {
            CloseWindow();
        }
        private bool CreateWindow(IntPtr parent)
        {
            try
            {
                hParentWnd = parent;
                dummyWnd = new Window();
                WindowInteropHelper helper = new WindowInteropHelper(dummyWnd);
                // Setting the owner before Show makes the native parent own the dummy window, so
                // it stays above the parent.
                helper.Owner = hParentWnd;
                dummyWnd.BeginInit();
                dummyWnd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                dummyWnd.WindowStyle = System.Windows.WindowStyle.None;
                dummyWnd.ResizeMode = System.Windows.ResizeMode.NoResize;
                // AllowsTransparency must be set before the window is shown and requires
                // WindowStyle.None, which is set just above.
                dummyWnd.AllowsTransparency = true;
                dummyWnd.Opacity = 0.0;
                dummyWnd.Width = 0.0;
                dummyWnd.Height = 0.0;
                dummyWnd.ShowInTaskbar = false;
                dummyWnd.EndInit();
                dummyWnd.Show();
                hWnd = new WindowInteropHelper(dummyWnd).Handle;

                return true;
            }
            catch
            {
                CloseWindow();
                // Set after CloseWindow, which would otherwise leave it at zero, so callers still
                // receive a usable handle.
                hWnd = parent;
                return false;
            }
        }
        private void CloseWindow()
        {
            try
            {
                if (dummyWnd != null)
                {
                    dummyWnd.Close();
                    dummyWnd = null;
                    hWnd = IntPtr.Zero;
                }
            }
            catch
            {
            }
        }
    }
}
