using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku {
    /// <summary>
    /// Win32 のメッセージボックスのアイコン (MB_ICON*)。
    /// </summary>
    public enum MessageBoxIcon {
        None = 0x00000000,
        Error = 0x00000010,
    }

    internal static class NativeMethods {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern int MessageBox(IntPtr hWnd, string text, string caption, int options);
    }
}
