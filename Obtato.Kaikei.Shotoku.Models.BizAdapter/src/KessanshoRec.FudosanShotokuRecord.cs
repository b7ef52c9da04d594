/*
 * Exposes the fields of the 279-byte record held by FudosanShotokuBuffer as managed properties,
 * each reading or writing raw bytes at a fixed offset in pContent. Text goes through
 * TypeConverter.Native on write and new string on read, dates are packed yyyymmdd ints, and flags
 * and amounts are read straight from memory. Byte 4 and bytes 238 to 265 are touched by no
 * property here. Every accessor dereferences pContent, so the object must not be used after
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public partial class KessanshoRec
    {
        // 不動産所得内訳
        public class FudosanShotokuRecord : FudosanShotokuBuffer
        {
            /// <summary>
            /// id fills bytes 0..3.
            /// </summary>
            public unsafe int id
            {
                get
                {
                    return *(int*)(this.pContent);
                }
                set
                {
                    *(int*)(this.pContent) = value;
                }
            }

            /// <summary>
            /// order starts at byte 5, leaving byte 4 unused by these properties.
            /// </summary>
            public unsafe int order
            {
                get
                {
                    return *(int*)((byte*)this.pContent + 5);
                }
                set
                {
                    *(int*)((byte*)this.pContent + 5) = value;
                }
            }

            /// <summary>
            /// All text fields here are null-terminated ANSI strings at fixed offsets; a setter cuts
            /// the text to its field.
            /// </summary>
            public unsafe string bukkenName
            {
                get
                {
                    // Reads from 20 up to the first zero byte; the 21-byte field ends at 40, just
                    // before shozaichi at 41.
                    return new string((sbyte*)this.pContent + 20);
                }
                set
                {
                    // For example, a 30-character value in a single-byte code page is cut to its
                    // first 20 characters plus the zero byte.
                    TypeConverter.Native((sbyte*)this.pContent + 20, 21, value);
                }
            }

            public unsafe string code
            {
                get
                {
                    return new string((sbyte*)this.pContent + 92);
                }
                set
                {
                    // A 5-byte field at 92..96 holds at most 4 bytes of text plus the terminating
                    // zero; name starts right after, at 97.
                    TypeConverter.Native((sbyte*)this.pContent + 92, 5, value);
                }
            }

            public unsafe string kind
            {
                get
                {
                    return new string((sbyte*)this.pContent + 9);
                }
                set
                {
                    // kind takes bytes 9..19, ending just before bukkenName at 20.
                    TypeConverter.Native((sbyte*)this.pContent + 9, 11, value);
                }
            }

            public unsafe string youto
            {
                get
                {
                    return new string((sbyte*)this.pContent + 266);
                }
                set
                {
                    // youto takes bytes 266..278, which reach the last byte of the 279-byte
                    // buffer, so its size must not grow.
                    TypeConverter.Native((sbyte*)this.pContent + 266, 13, value);
                }
            }

            // 所在と同じ
            public unsafe string shozaichi
            {
                get
                {
                    return new string((sbyte*)this.pContent + 41);
                }
                set
                {
                    // 51 bytes from 41 to 91, ending where code begins.
                    TypeConverter.Native((sbyte*)this.pContent + 41, 51, value);
                }
            }

            // 所在地と所在地以下が同じ
            public unsafe bool isEqualShozaichi
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    int num;
                    // Any nonzero int at 118 reads as true; the setter always stores exactly 1 or
                    // 0.
                    if (*(int*)((byte*)this.pContent + 118) == 0)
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
                    *(int*)((byte*)this.pContent + 118) = value2;
                }
            }

            // 所在地以下
            public unsafe string jusho
            {
                get
                {
                    return new string((sbyte*)this.pContent + 122);
                }
                set
                {
                    // jusho spans 122..172, directly before the start date at 173.
                    TypeConverter.Native((sbyte*)this.pContent + 122, 51, value);
                }
            }

            public unsafe string name
            {
                get
                {
                    return new string((sbyte*)this.pContent + 97);
                }
                set
                {
                    // name spans 97..117, directly before the flag at 118.
                    TypeConverter.Native((sbyte*)this.pContent + 97, 21, value);
                }
            }

            public unsafe Nullable<DateTime> start
            {
                get
                {
                    // A stored 0 comes back as null; TypeConverter.Managed(int) does the
                    // unpacking.
                    return TypeConverter.Managed(*(int*)((byte*)this.pContent + 173));
                }
                set
                {
                    *(int*)((byte*)this.pContent + 173) = TypeConverter.Native(value);
                }
            }

            public unsafe Nullable<DateTime> end
            {
                get
                {
                    // end uses the same packed int at 177..180; menseki follows at 181.
                    return TypeConverter.Managed(*(int*)((byte*)this.pContent + 177));
                }
                set
                {
                    *(int*)((byte*)this.pContent + 177) = TypeConverter.Native(value);
                }
            }

            public unsafe string menseki
            {
                get
                {
                    return new string((sbyte*)this.pContent + 181);
                }
                set
                {
                    // The area is kept as text, 16 bytes at 181..196, not as a number.
                    TypeConverter.Native((sbyte*)this.pContent + 181, 16, value);
                }
            }

            /// <summary>
            /// The amounts are doubles from 197 to 236, between menseki and yachinKBN; as in the
            /// depreciation record, null is written as 0.
            /// </summary>
            // 月額
            public unsafe double? monthAmount
            {
                get
                {
                    // The getter never yields null, so a value set to null reads back as 0 and
                    // can't be told apart from a real 0.
                    return *(double*)((byte*)this.pContent + 197);
                }
                set
                {
                    *(double*)((byte*)this.pContent + 197) = value.HasValue ? value.Value : 0;
                }
            }

            // 年額
            public unsafe double? yearAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 205);
                }
                set
                {
                    *(double*)((byte*)this.pContent + 205) = value.HasValue ? value.Value : 0;
                }
            }

            // 保証金・敷金
            public unsafe double? hoshoAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 213);
                }
                set
                {
                    *(double*)((byte*)this.pContent + 213) = value.HasValue ? value.Value : 0;
                }
            }

            // 名義書換料・更新料
            public unsafe double? kakikaeAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 221);
                }
                set
                {
                    *(double*)((byte*)this.pContent + 221) = value.HasValue ? value.Value : 0;
                }
            }

            // 権利金・礼金
            public unsafe double? yachinAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 229);
                }
                set
                {
                    *(double*)((byte*)this.pContent + 229) = value.HasValue ? value.Value : 0;
                }
            }

            public unsafe int yachinKBN
            {
                get
                {
                    // One byte at 237, read unsigned as 0..255; the setter keeps only the low 8
                    // bits, so 300 reads back as 44 and -1 as 255.
                    return *((byte*)this.pContent + 237);
                }
                set
                {
                    *((sbyte*)this.pContent + 237) = unchecked((sbyte)(value));
                }
            }
        }
    }
}
