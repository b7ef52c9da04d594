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
            /// Int at offset 0. Offset 4 lies between id and order and is not exposed here.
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

            public unsafe int order
            {
                get
                {
                    // Unaligned int at offset 5.
                    return *(int*)((byte*)this.pContent + 5);
                }
                set
                {
                    *(int*)((byte*)this.pContent + 5) = value;
                }
            }

            /// <summary>
            /// All text fields here are read-only, null-terminated ANSI strings that native code
            /// fills at fixed offsets.
            /// </summary>
            public unsafe string bukkenName
            {
                get
                {
                    return new string((sbyte*)this.pContent + 20);
                }
            }

            public unsafe string code
            {
                get
                {
                    return new string((sbyte*)this.pContent + 92);
                }
            }

            public unsafe string kind
            {
                get
                {
                    // kind is text at offset 9 and ends before bukkenName at 20.
                    return new string((sbyte*)this.pContent + 9);
                }
            }

            public unsafe string youto
            {
                get
                {
                    return new string((sbyte*)this.pContent + 266);
                }
            }

            // 所在と同じ
            public unsafe string shozaichi
            {
                get
                {
                    return new string((sbyte*)this.pContent + 41);
                }
            }

            // 所在地と所在地以下が同じ
            public unsafe bool isEqualShozaichi
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    int num;
                    // Any nonzero int reads as true. The setter writes only 0 or 1.
                    if (*(int*)((byte*)this.pContent + 118) == 0)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = 1;
                    }
                    bool result = (uint)num != 0U;
                    return result;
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
            }

            public unsafe string name
            {
                get
                {
                    return new string((sbyte*)this.pContent + 97);
                }
            }

            public unsafe Nullable<DateTime> start
            {
                get
                {
                    // The date is stored natively as one int. TypeConverter maps it to and from a
                    // nullable DateTime.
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
                    // Stored 4 bytes after start, at offset 177.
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
            }

            public unsafe int yachinKBN
            {
                get
                {
                    // Single byte, read as 0 to 255. Larger values set here keep only the low
                    // byte.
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
