using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.Views
{
    /// <summary>
    /// Window style helpers for the year-end screens (the print view and the e-filing dialog).
    /// </summary>
    public static class WindowUtil
    {
        private const int GWL_STYLE = -16;
        private const int WS_MINIMIZEBOX = 0x00020000;

        /// <summary>
        /// Removes the minimize button of the window. The window must have its handle, so this is
        /// called from SourceInitialized or later.
        /// </summary>
        public static void DisableMinimizeButton(Window targetWindow)
        {
            IntPtr handle = new WindowInteropHelper(targetWindow).Handle;
            if (handle == IntPtr.Zero) return;
            SetWindowLong(handle, GWL_STYLE, GetWindowLong(handle, GWL_STYLE) & ~WS_MINIMIZEBOX);
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
