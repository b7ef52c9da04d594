/*
 * Win32 COPYDATASTRUCT used for WM_COPYDATA messages sent with SendMessage, laid out sequentially
 * with lpData marshaled as an ANSI string pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// SendMessageで送信する構造体
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
