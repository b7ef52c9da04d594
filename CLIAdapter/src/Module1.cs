// Native routines of this C++/CLI module that its decompiled form does not carry, written in
// managed form: CopyAssign and MoveAssign assign one native value over another (copy and move
// assignment of std.CppCopyable and std.CppMovable); FreeNativeBuffer frees the native buffer a
// NativeBuffer owns.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe void CopyAssign(std.CppCopyable* self, std.CppCopyable* other)
	{
		*self = *other;
	}

	internal static unsafe void MoveAssign(std.CppMovable* self, std.CppMovable* other)
	{
		*self = *other;
	}

	internal static unsafe void FreeNativeBuffer(void* ptr)
	{
		Marshal.FreeHGlobal((IntPtr)ptr);
	}
}
