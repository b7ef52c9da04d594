/*
 * Defines PsKessanShoItemRecord, which reads and writes a native record through the pContent of
 * PsKessanShoItemRecordHandle: an int id, five one-byte codes, an int flag and a text name, all at
 * fixed offsets. The managed field order is kept outside that record and is reset by
 * InitExtendValues.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public partial class KessanshoRec
    {
        public KessanshoRec() { }
        public class PsKessanShoItemRecord : PsKessanShoItemRecordHandle
        {
            /// <summary>
            /// order lives only in this object, so it is not part of what pContent points at.
            /// </summary>
            public int      order;

            public unsafe int id
            {
                get
                {
                    // id fills bytes 0..3, ahead of the five one-byte codes at 4..8.
                    return *(int*)(this.pContent);
                }
                set
                {
                    *(int*)(this.pContent) = value;
                }
            }

            public unsafe CommonDef.ShinkokuKind kind
            {
                get
                {
                    // Each one-byte code is read unsigned and cast to its enum; the setter keeps
                    // only the low 8 bits of the enum's int value, so only values 0..255 read back
                    // unchanged.
                    return (CommonDef.ShinkokuKind)(*((byte*)this.pContent + 4));
                }
                set
                {
                    *((sbyte*)this.pContent + 4) = unchecked((sbyte)((int)value));
                }
            }

            public unsafe CommonDef.KamokuType itemType
            {
                get
                {
                    return (CommonDef.KamokuType)(*((byte*)this.pContent + 5));
                }
                set
                {
                    *((sbyte*)this.pContent + 5) = unchecked((sbyte)((int)value));
                }
            }

            public unsafe CommonDef.DaiKBNType daiKBN
            {
                get
                {
                    return (CommonDef.DaiKBNType)(*((byte*)this.pContent + 6));
                }
                set
                {
                    *((sbyte*)this.pContent + 6) = unchecked((sbyte)((int)value));
                }
            }

            public unsafe int groupType
            {
                get
                {
                    // groupType is a plain int stored in the single byte at 7, so 256 is stored as
                    // 0.
                    return *((byte*)this.pContent + 7);
                }
                set
                {
                    *((sbyte*)this.pContent + 7) = unchecked((sbyte)(value));
                }
            }

            public unsafe CommonDef.DC_Side dcSide
            {
                get
                {
                    // dcSide is the last one-byte code; canEdit follows at 9.
                    return (CommonDef.DC_Side)(*((byte*)this.pContent + 8));
                }
                set
                {
                    *((sbyte*)this.pContent + 8) = unchecked((sbyte)((int)value));
                }
            }

            public unsafe bool canEdit
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    int num;
                    // canEdit is an int at 9..12: any nonzero value reads as true, and the setter
                    // stores 1 or 0.
                    if (*(int*)((byte*)this.pContent + 9) == 0)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = 1;
                    }
                    return (uint)num != 0U;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    int num;
                    if (!value)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = 1;
                    }
                    int value2 = num;
                    *(int*)((byte*)this.pContent + 9) = value2;
                }
            }

            public unsafe string name
            {
                get
                {
                    // Decodes null-terminated bytes with the system default ANSI code page.
                    return new string((sbyte*)this.pContent + 13);
                }
                set
                {
                    // The text runs to the end of the 54-byte record.
                    TypeConverter.Native((sbyte*)this.pContent + 13, 41, value);
                }
            }

            protected override void InitExtendValues()
            {
                // Resets the managed order field to 0; no native bytes are touched.
                this.order = 0;
            }
        }
    }
}
