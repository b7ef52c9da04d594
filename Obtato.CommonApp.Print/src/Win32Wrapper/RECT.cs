/*
 * Holds four 32-bit edges; sequential layout keeps Left, Top, Right, Bottom in this order when
 * marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct RECT
    {
        public Int32 Left;
        public Int32 Top;
        public Int32 Right;
        public Int32 Bottom;
    }
}
