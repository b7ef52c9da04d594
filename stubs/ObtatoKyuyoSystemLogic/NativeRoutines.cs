// Stand-in for the native routines of the payroll engine ObtatoKyuyoSystemLogic and of the native
// half of Obtato.Kyuyo.MainUnit.BizAdapter (held by no part): the engine's cursors, its heap, the
// C++ library's checks and the main unit's window calls. The stand-in keeps no payroll or bonus runs
// (progress units) and has no main-unit window, so no run is found and the window calls do nothing.
using System;
using System.Runtime.InteropServices;
using System.Text;

internal static class ObtatoKyuyoSystemLogic
{
	/// <summary>Drops the engine's state; the next call reads the data file again.</summary>
	public static void ResetNativeRuntime()
	{
		EngineStore.Reset();
	}

	/// <summary>Points the employee cursor at the employee.</summary>
	public static unsafe void SetSorcererIndex(SorcererAccessor* accessor, int employeeId)
	{
		accessor->employeeId = employeeId;
	}

	/// <summary>The progress unit at the position; null, as the stand-in keeps no runs.</summary>
	public static unsafe CLIProgressUnitKeyRec* FindProgressUnitRecord(ProgressDataAccessor* accessor, int position, bool isPayment)
	{
		return null;
	}

	/// <summary>The month index of the progress unit.</summary>
	public static unsafe int GetProgressUnitIndex(ProgressDataAccessor* accessor, CLIProgressUnitKeyRec* key)
	{
		return key->index;
	}
}

internal partial class Module1
{
	// The native heap.
	internal static unsafe void* @new(uint size)
	{
		return (void*)Marshal.AllocHGlobal((int)size);
	}

	internal static unsafe void* AllocateRawBlock(uint size)
	{
		return @new(size);
	}

	internal static unsafe void FreeRawBlock(void* block)
	{
		Marshal.FreeHGlobal((IntPtr)block);
	}

	internal static unsafe void delete(void* p0)
	{
		FreeRawBlock(p0);
	}

	// The C++ library's checks: a bad iterator or argument, and a vector grown past its bound.
	internal static void _invalid_parameter_noinfo()
	{
		throw new ArgumentException("invalid parameter");
	}

	internal static void xx()
	{
		throw new InvalidOperationException("vector<T> too long");
	}

	// Allocates room for count progress units of 6 bytes.
	internal static unsafe CLIProgressUnitKeyRec* ya(NativeValueType* allocator, uint count)
	{
		return (CLIProgressUnitKeyRec*)@new(count * 6u);
	}

	// Moves an iterator by offset elements of 6 bytes.
	internal static unsafe void yi(VectorIterator* iterator, int offset)
	{
		*(int*)((nint)iterator + 4) += offset * 6;
	}

	// The engine's id maps are native trees that the stand-in does not keep.
	internal static unsafe TreeHolder._Node* abr(NodeList* list, int* key)
	{
		throw new NotSupportedException("The stand-in keeps no native id maps.");
	}

	// The characters of a C++ string: in place while shorter than 16, else behind the pointer.
	internal static unsafe sbyte* GetNativeStringChars(ExceptionMessage* message)
	{
		uint reserved = *(uint*)((nint)message + 24);
		return reserved < 16u ? (sbyte*)((nint)message + 4) : *(sbyte**)((nint)message + 4);
	}

	/// <summary>A date as the engine stores it: yyyymmdd.</summary>
	internal static uint EncodeDateValue(int year, int month, int day)
	{
		return (uint)(year * 10000 + month * 100 + day);
	}

	// Dependants' retirement records: the stand-in keeps them in the deduction declaration of part
	// 061 (FuyoKojoShinkokushoContainerData.DepRetirements), not as native records.
	internal static int GetRetirementTableIndex(int empId)
	{
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryReadRetirementData(int empId, int count, _DepRetirementData* buffer)
	{
		return false;
	}

	// The main unit's window calls (foreground, views, help): no main-unit window here.
	internal static void RaiseNativeFault() { }
	internal static void ValidateNativeResources() { }
	internal static void ReloadNativeResources() { }
	internal static void SaveNativeConfig() { }
	internal static void LoadNativeConfig() { }
	internal static void ClearNativeCache() { }
	internal static void SetNativeLogLevel() { }
	internal static void ResumeNativeWork() { }
	internal static void SuspendNativeWork() { }
	internal static void ShutdownNativeModule() { }
	internal static void InitializeNativeModule() { }
	internal static void UnregisterNativeHook() { }
	internal static void RegisterNativeHook() { }
	internal static void FlushNativeLog() { }
	internal static void ResetNativeState() { }
	internal static void TerminateWithCode(int helpId) { }
	internal static void ShowHelpUrl(string url) { }
}

internal static partial class BizAdapterUtil
{
	/// <summary>Copies the text into a native buffer of size bytes, cut to fit and ended by a zero.</summary>
	public static unsafe void CopyStringToChar(sbyte* dst, int size, string src)
	{
		byte[] bytes = Encoding.Default.GetBytes(src ?? "");
		int length = Math.Min(bytes.Length, size - 1);
		Marshal.Copy(bytes, 0, (IntPtr)dst, length);
		dst[length] = 0;
	}

	/// <summary>A date as the engine stores it: yyyymmdd.</summary>
	public static uint DateToSerialize(CLIDate date)
	{
		return Module1.EncodeDateValue(date.year, date.month, date.day);
	}
}
