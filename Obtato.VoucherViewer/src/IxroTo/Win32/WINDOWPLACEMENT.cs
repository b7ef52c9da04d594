/*
 * Sequential layout mirrors the Win32 WINDOWPLACEMENT struct, so the field order must not change;
 * showCmd holds the window state as an SW value.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// ウィンドウ位置座標
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public SW showCmd;

        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
