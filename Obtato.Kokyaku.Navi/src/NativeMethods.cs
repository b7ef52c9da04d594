using System;
using System.Runtime.InteropServices;

namespace Obtato.Kokyaku.Navi
{
    /// <summary>
    /// user32 の宣言（親ウィンドウの再描画要求）
    /// </summary>
    internal static class NativeMethods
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
    }
}
