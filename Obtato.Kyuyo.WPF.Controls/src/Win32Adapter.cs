using System;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// user32 の宣言: repainting the host's windows and moving them by their caption.
    /// </summary>
    internal static class Win32Adapter
    {
        /// <summary>
        /// RedrawWindow のフラグ
        /// </summary>
        [Flags]
        internal enum RDW : uint
        {
            RDW_Invalidate = 0x0001,
            RDW_Erase = 0x0004,
            RDW_AllChildren = 0x0080,
            RDW_EraseNow = 0x0200,
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RDW flags);

        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetParent(IntPtr hWnd);
    }
}
