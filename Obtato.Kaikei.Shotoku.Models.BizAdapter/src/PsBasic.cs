/*
 * Declares two native value slots, each a number followed by an int flag that TypeConverter treats
 * as null when nonzero; each Assign copies both the number and the flag.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PsLong
{
    public unsafe static void Assign(PsLong* d, PsLong* m)
    {
        *(int*)d = *(int*)m;
        *(int*)((byte*)d + 4) = *(int*)((byte*)m + 4);
    }
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct PsDouble
{
    public unsafe static void Assign(PsDouble* d, PsDouble* m)
    {
        *(double*)d = *(double*)m;
        *(int*)((byte*)d + 8) = *(int*)((byte*)m + 8);
    }
}
