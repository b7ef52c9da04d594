// Stand-in for the accounting program's native database engine under part 102: the process heap,
// operator delete, and the native record types with their byte sizes (the fields are read and
// written by 102's record classes at fixed offsets). A new record starts zeroed; its initialiser
// leaves it so, and copying a record copies its bytes. (Records are kept in the data file of the
// folder that OBTATO_SHOTOKU_DATA_FOLDER names; see EngineStore.)
using System;
using System.Runtime.InteropServices;

/// <summary>Return header table of the old (H21) return form.</summary>
[StructLayout(LayoutKind.Sequential, Size = 948)]
public struct KsbShinkokusho1Table { }

/// <summary>Dependant table of the old (H21) return form.</summary>
[StructLayout(LayoutKind.Sequential, Size = 493)]
public struct KsbFuyoJohoTable { }

/// <summary>One row of the real-estate income breakdown.</summary>
[StructLayout(LayoutKind.Sequential, Size = 279)]
public struct Ps_Fudosan_ShotokuUchiwakeRecord { }

[StructLayout(LayoutKind.Sequential, Size = 13)]
public struct PsKessanShoKamokuRecord { }

[StructLayout(LayoutKind.Sequential, Size = 49)]
public struct PsTsukibetsuRecord { }

[StructLayout(LayoutKind.Sequential, Size = 377)]
public struct PsGenkaShokyakuRecord { }

[StructLayout(LayoutKind.Sequential, Size = 54)]
public struct PsKessanShoItemRecord { }

[StructLayout(LayoutKind.Sequential, Size = 5)]
public struct KamokuGroup { }

[StructLayout(LayoutKind.Sequential, Size = 160)]
public struct KamokuRecord { }

[StructLayout(LayoutKind.Sequential, Size = 27)]
public struct CodeSet { }

/// <summary>Kanjo id at 0, hojo id at 4, return kind at 8.</summary>
[StructLayout(LayoutKind.Sequential, Size = 9)]
public struct PsKamokuId { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
public struct KAKUTEISHINKOKUB_OPTION { }

/// <summary>Statement kind; numbered as KessanshoDef.KessanshoType.</summary>
public enum PsKessanShoType
{
    None,
    Ippan,
    Fudosan,
    Nogyo
}

internal static unsafe partial class Module1
{
    // Any non-null value: the heap routines use the global heap.
    private static readonly IntPtr processHeap = new IntPtr(1);

    internal static void* GetProcessHeap()
    {
        return (void*)processHeap;
    }

    /// <summary>
    /// Flag 8 (HEAP_ZERO_MEMORY) zeroes the block.
    /// </summary>
    internal static void* HeapAlloc(void* heap, uint flags, uint size)
    {
        byte* block = (byte*)Marshal.AllocHGlobal((int)size);
        if ((flags & 8u) != 0)
        {
            for (uint i = 0; i < size; i++)
            {
                block[i] = 0;
            }
        }
        return block;
    }

    internal static int HeapFree(void* heap, uint flags, void* block)
    {
        Marshal.FreeHGlobal((IntPtr)block);
        return 1;
    }

    internal static void delete(void* block, void* unused)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static void OperatorDelete(void* block, void* unused)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    internal static void Copy(void* dst, void* src, int size)
    {
        Buffer.MemoryCopy(src, dst, size, size);
    }

    internal static KsbShinkokusho1Table* InitKsbShinkokusho1Table(KsbShinkokusho1Table* table)
    {
        return table;
    }

    internal static KsbFuyoJohoTable* InitKsbFuyoJohoTable(KsbFuyoJohoTable* table)
    {
        return table;
    }

    internal static KAKUTEISHINKOKUB_OPTION* InitKakuteiShinkokuOption(KAKUTEISHINKOKUB_OPTION* option)
    {
        return option;
    }

    internal static PsKessanShoItemRecord* InitKessanShoItemRecord(PsKessanShoItemRecord* record)
    {
        return record;
    }

    internal static void CopyKsbShinkokusho1Table(KsbShinkokusho1Table* dst, KsbShinkokusho1Table* src)
    {
        Copy(dst, src, 948);
    }

    internal static void CopyKsbFuyoJohoTable(KsbFuyoJohoTable* dst, KsbFuyoJohoTable* src)
    {
        Copy(dst, src, 493);
    }
}

internal static unsafe partial class NativeModule
{
    internal static void* GetProcessHeap()
    {
        return Module1.GetProcessHeap();
    }

    internal static void* HeapAlloc(void* heap, uint flags, uint size)
    {
        return Module1.HeapAlloc(heap, flags, size);
    }

    internal static int HeapFree(void* heap, uint flags, void* block)
    {
        return Module1.HeapFree(heap, flags, block);
    }

    internal static void delete(void* block, void* unused)
    {
        Module1.delete(block, unused);
    }

    internal static Ps_Fudosan_ShotokuUchiwakeRecord* InitFudosanUchiwakeRecord(Ps_Fudosan_ShotokuUchiwakeRecord* record)
    {
        return record;
    }

    internal static PsGenkaShokyakuRecord* InitGenkaShokyakuRecord(PsGenkaShokyakuRecord* record)
    {
        return record;
    }

    internal static void AssignFudosanUchiwakeRecord(Ps_Fudosan_ShotokuUchiwakeRecord* dst, Ps_Fudosan_ShotokuUchiwakeRecord* src)
    {
        Module1.Copy(dst, src, 279);
    }

    internal static double GetPsDoubleValue(PsDouble* value)
    {
        return *(double*)value;
    }
}
