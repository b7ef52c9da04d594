/*
 * Maps the 377-byte record owned by GenkaShokyakuBuffer onto managed properties, each reading or
 * writing a fixed byte offset in pContent. Amounts and rates are doubles, the two periods are ints
 * widened to double, dates are packed yyyymmdd ints, and method and shokyakuJokyo are single
 * bytes. name, tani and memo are read-only text, while rateStr is produced by NativeModule from
 * the whole record. Bytes 113 to 118 are read by no property, and every accessor needs the buffer
 * to still be allocated.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public partial class KessanshoRec
    {
        // 原価償却費
        public class PsGenkaShokyakuRecord : GenkaShokyakuBuffer
        {
            /// <summary>
            /// id occupies bytes 0..3; name follows directly at 4.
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

            public unsafe string name
            {
                get
                {
                    // Read-only here: text from byte 4 up to its first zero byte, within the 51
                    // bytes before num at 55.
                    return new string((sbyte*)this.pContent + 4);
                }
            }

            public unsafe double? num
            {
                get
                {
                    // num is a double at 55..62, so tani begins at 63.
                    return *(double*)((byte*)this.pContent + 55);
                }
                set
                {
                    double value2;
                    // null is stored as 0, so the getter returns 0 rather than null afterwards;
                    // each double property below follows the same rule.
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 55) = value2;
                }
            }

            public unsafe string tani
            {
                get
                {
                    // tani has only the 9 bytes from 63 to 71 before shutokuDate at 72, and it has
                    // no setter.
                    return new string((sbyte*)this.pContent + 63);
                }
            }

            public unsafe Nullable<DateTime> shutokuDate
            {
                get
                {
                    // A stored 0 reads as null; TypeConverter.Managed(int) unpacks the yyyymmdd
                    // int.
                    return TypeConverter.Managed(*(int*)((byte*)this.pContent + 72));
                }
                set
                {
                    *(int*)((byte*)this.pContent + 72) = TypeConverter.Native(value);
                }
            }

            public unsafe double? shutokuAmount
            {
                get
                {
                    // The amount doubles follow back to back every 8 bytes from 76 to 99:
                    // shutokuAmount at 76, shokyakuHoshoAmount at 84 and shokyakuBaseAmount at 92.
                    return *(double*)((byte*)this.pContent + 76);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 76) = value2;
                }
            }

            public unsafe double? shokyakuHoshoAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 84);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 84) = value2;
                }
            }

            public unsafe double? shokyakuBaseAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 92);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 92) = value2;
                }
            }

            public unsafe int method
            {
                get
                {
                    // One byte at 100, read unsigned as 0..255; the setter keeps the low 8 bits,
                    // so 256 is stored as 0.
                    return *((byte*)this.pContent + 100);
                }
                set
                {
                    *((sbyte*)this.pContent + 100) = unchecked((sbyte)(value));
                }
            }

            public unsafe double? taiyoNensu
            {
                get
                {
                    // Stored as an int at 101..104; the getter widens it to double and never
                    // returns null.
                    return (double)*(int*)((byte*)this.pContent + 101);
                }
                set
                {
                    int value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        // The cast truncates toward zero, so 7.9 is stored as 7 and -2.5 as -2.
                        value2 = (int)value.Value;
                    }
                    *(int*)((byte*)this.pContent + 101) = value2;
                }
            }

            public unsafe double? shokyakuRate
            {
                get
                {
                    // shokyakuRate ends at 112; bytes 113..118 are then skipped until
                    // shokyakuKikan at 119.
                    return *(double*)((byte*)this.pContent + 105);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 105) = value2;
                }
            }

            public unsafe string rateStr
            {
                get
                {
                    // Not a field read: GetRateStr is given the whole record, and the text at the
                    // pointer it returns is decoded up to the first zero byte.
                    return new string((sbyte*)NativeModule.GetRateStr(pContent));
                }
            }

            public unsafe double? shokyakuKikan
            {
                get
                {
                    // Uses the same int storage as taiyoNensu, at 119..122, so 12.5 is stored and
                    // read back as 12.
                    return (double)*(int*)((byte*)this.pContent + 119);
                }
                set
                {
                    int value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = (int)value.Value;
                    }
                    *(int*)((byte*)this.pContent + 119) = value2;
                }
            }

            public unsafe double? futsuShokyakuAmount
            {
                get
                {
                    // The remaining amounts again run every 8 bytes, from 123 to 170.
                    return *(double*)((byte*)this.pContent + 123);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 123) = value2;
                }
            }

            public unsafe double? warimashiShokyakuAmount
            {
                get
                {
                    // Each of these setters writes 8 bytes, so an offset change must keep the next
                    // field clear; for example, warimashiShokyakuAmount at 131 ends at 138, just
                    // before the total at 139.
                    return *(double*)((byte*)this.pContent + 131);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 131) = value2;
                }
            }

            public unsafe double? shokyakuAmountTotal
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 139);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 139) = value2;
                }
            }

            public unsafe double? businessRate
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 147);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 147) = value2;
                }
            }

            public unsafe double? keihiSannyuAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 155);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 155) = value2;
                }
            }

            public unsafe double? miShokyakuAmount
            {
                get
                {
                    return *(double*)((byte*)this.pContent + 163);
                }
                set
                {
                    double value2;
                    if (!value.HasValue)
                    {
                        value2 = 0;
                    }
                    else
                    {
                        value2 = value.Value;
                    }
                    *(double*)((byte*)this.pContent + 163) = value2;
                }
            }

            public unsafe string memo
            {
                get
                {
                    // memo is read-only text from 171 up to its first zero, within the 201 bytes
                    // before the flag at 372.
                    return new string((sbyte*)this.pContent + 171);
                }
            }

            public unsafe bool afterZeiseiKaisei07
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    int num;
                    // A nonzero value reads as true; the setter writes exactly 1 or 0 into the int
                    // at 372..375.
                    if (*(int*)((byte*)this.pContent + 372) == 0)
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
                    *(int*)((byte*)this.pContent + 372) = value2;
                }
            }

            public unsafe int shokyakuJokyo
            {
                get
                {
                    // This is the last byte of the 377-byte buffer; it uses the same unsigned read
                    // and low-8-bit write as method.
                    return *((byte*)this.pContent + 376);
                }
                set
                {
                    *((sbyte*)this.pContent + 376) = unchecked((sbyte)(value));
                }
            }
        }
    }
}
