/*
 * Hides a window's system menu, and with it the title bar close button, by clearing the WS_SYSMENU
 * bit in the window style.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.Kaikei.Common.Utility
{
    public static class SysCloseButtonEraser
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        public static void EraseSysCloseButton(Window window)
        {
            // The window needs a native handle already. Before one exists, WindowInteropHelper
            // reports zero and the style calls have no window to act on.
            EraseSysCloseButton(new WindowInteropHelper(window).Handle);
        }

        public static void EraseSysCloseButton(IntPtr handle)
        {
            var style = User32.GetWindowLong(handle, GWL_STYLE);
            // Example: a style of 0x16CF0000 becomes 0x16C70000, and every other bit is kept.
            style &= ~WS_SYSMENU;
            User32.SetWindowLong(handle, GWL_STYLE, style);
        }
    }
}
