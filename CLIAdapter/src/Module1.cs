// Native routines of this C++/CLI module that its decompiled form does not carry, written in
// managed form: qn and rh assign one native value over another (copy and move assignment of
// std.CppCopyable and std.CppMovable); rk frees the native buffer a NativeBuffer owns.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe void qn(std.CppCopyable* self, std.CppCopyable* other)
	{
		*self = *other;
	}

	internal static unsafe void rh(std.CppMovable* self, std.CppMovable* other)
	{
		*self = *other;
	}

	internal static unsafe void rk(void* ptr)
	{
		Marshal.FreeHGlobal((IntPtr)ptr);
	}
}
