/*
 * Declares the native CoCreateInstance, which creates a COM object from a class id and an
 * interface id. It returns the HRESULT as a uint and the object through an out parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Common.Utility
{
    public static class Ole32
    {
        public static uint CLSCTX_INPROC_SERVER = 0x1;

        [DllImport("ole32.dll", EntryPoint = "CoCreateInstance", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CoCreateInstance([MarshalAs(UnmanagedType.LPStruct)] Guid clsid,
            [MarshalAs(UnmanagedType.IUnknown)] object inner, uint context, [MarshalAs(UnmanagedType.LPStruct)] Guid uuid,
            [MarshalAs(UnmanagedType.IUnknown)] out object rReturnedComObject);
    }
}
