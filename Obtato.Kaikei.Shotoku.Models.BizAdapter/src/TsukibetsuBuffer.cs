/*
 * Owns one 49-byte native record on the process heap for a managed object. Alloc allocates it and
 * sets the fields PsTsukibetsuRecord reads, and the constructor then runs the virtual
 * InitExtendValues. FreeContent releases the record with HeapFree and nulls pContent; it is
 * reached from Dispose() or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class TsukibetsuBuffer : System.IDisposable
    {
        protected unsafe PsTsukibetsuRecord* pContent;
        protected virtual void InitExtendValues() { }
        static unsafe PsTsukibetsuRecord* Alloc()
        {
            PsTsukibetsuRecord* pHeapPointer = (PsTsukibetsuRecord*)NativeModule.HeapAlloc(NativeModule.GetProcessHeap(), 8, 49);
            PsTsukibetsuRecord* result2;
            bool result = default;
            try
            {
                // Only bytes 0..3, 4 and 45..48 are written: id and kamokuVarId become 0, and a
                // zero at 4 makes name read as an empty string; bytes 5..44 are left as the
                // allocator returned them.
                if (pHeapPointer != null)
                {
                    *(int*)(pHeapPointer) = 0;
                    *(sbyte*)((byte*)pHeapPointer + 4) = 0;
                    *(int*)((byte*)pHeapPointer + 45) = 0;
                    result2 = pHeapPointer;
                    result = true;
                    return result2;
                }
                result2 = (PsTsukibetsuRecord*)null;
                result = true;
                return result2;
            }
            finally
            {
                // result is set before each return, so the delete runs only if an exception
                // escapes the try block.
                if (!result)
                {
                    NativeModule.delete((void*)pHeapPointer, pHeapPointer);
                }
            }
        }
        static unsafe void Free(PsTsukibetsuRecord* ptr)
        {
            NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)ptr);
        }
        public unsafe TsukibetsuBuffer()
        {
            this.pContent = TsukibetsuBuffer.Alloc();
            this.InitExtendValues();
        }
        ~TsukibetsuBuffer()
        {
            this.Dispose(false);
        }
        void Destroy()
        {
            this.FreeContent();
        }
        unsafe void FreeContent()
        {
            PsTsukibetsuRecord* ptr = this.pContent;
            if (ptr != null)
            {
                PsTsukibetsuRecord* pHeapPointer = ptr;
                NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)pHeapPointer);
                // With pContent null, a second FreeContent call does nothing.
                this.pContent = (PsTsukibetsuRecord*)null;
            }
        }
        /// <summary>
        /// Read-only pointer; writes go through the derived properties.
        /// </summary>
        public unsafe PsTsukibetsuRecord* Content => this.pContent;
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.FreeContent();
                return;
            }
            this.FreeContent();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
