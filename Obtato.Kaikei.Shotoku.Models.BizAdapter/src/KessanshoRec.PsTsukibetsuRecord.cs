/*
 * Gives the 49-byte TsukibetsuBuffer record named properties (id at 0, name at 4 and kamokuVarId
 * at 45) plus a managed list, kamokuVarData, that is never written into native memory.
 */
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public partial class KessanshoRec
    {
        public class PsTsukibetsuRecord : TsukibetsuBuffer
        {
            /// <summary>
            /// Starts as null; nothing in this class fills it.
            /// </summary>
            public List<int> kamokuVarData;

            public PsTsukibetsuRecord()
            {
                // The base constructor has already allocated the record; if the body throws before
                // flag is set, the finally block frees it through base.Dispose(true) instead of
                // leaving it to the finalizer.
                bool flag = false;
                try
                {
                    kamokuVarData = null;
                    flag = true;
                }
                finally
                {
                    if (!flag)
                    {
                        base.Dispose(true);
                    }
                }
            }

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
                    // Default-code-page text from offset 4, up to the first zero byte.
                    return new string((sbyte*)this.pContent + 4);
                }
                set
                {
                    // The text ends before kamokuVarId at 45.
                    TypeConverter.Native((sbyte*)this.pContent + 4, 41, value);
                }
            }

            public unsafe int kamokuVarId
            {
                get
                {
                    // kamokuVarId takes the last four bytes, 45..48.
                    return *(int*)((byte*)this.pContent + 45);
                }
                set
                {
                    *(int*)((byte*)this.pContent + 45) = value;
                }
            }
        }
    }
}
