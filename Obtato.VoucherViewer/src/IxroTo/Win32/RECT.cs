using System;
using System.Runtime.InteropServices;

namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// 矩形 (Win32 の RECT)
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
