/*
 * Owns one 13-byte native record on the process heap. Alloc allocates the record and fills every
 * byte in code, and the constructor then calls the virtual InitExtendValues. FreeContent releases
 * the record with HeapFree and nulls pContent; it is reached from Dispose() and from the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class KessanshoKamokuBuffer : System.IDisposable
    {
        protected unsafe PsKessanShoKamokuRecord* pContent;
        protected virtual void InitExtendValues() { }
        static unsafe PsKessanShoKamokuRecord* Alloc()
        {
            PsKessanShoKamokuRecord* pHeapPointer = (PsKessanShoKamokuRecord*)NativeModule.HeapAlloc(NativeModule.GetProcessHeap(), 8, 13);
            PsKessanShoKamokuRecord* result2;
            bool result = default;
            try
            {
                // The four writes below cover all 13 bytes, matching how PsKessanShoKamokuRecord
                // reads them: bytes 0..3 and 4..7 are the two ints of the PsKamokuId, byte 8 is
                // its kind (set to 1 rather than 0), and bytes 9..12 hold itemId.
                if (pHeapPointer != null)
                {
                    *(int*)(pHeapPointer) = 0;
                    *(int*)((byte*)pHeapPointer + 4) = 0;
                    *(sbyte*)((byte*)pHeapPointer + 8) = 1;
                    *(int*)((byte*)pHeapPointer + 9) = 0;
                    result2 = pHeapPointer;
                    result = true;
                    return result2;
                }
                result2 = (PsKessanShoKamokuRecord*)null;
                result = true;
                return result2;
            }
            finally
            {
                // result is set before both returns, so this delete runs only if an exception
                // escapes the try block.
                if (!result)
                {
                    NativeModule.delete((void*)pHeapPointer, pHeapPointer);
                }
            }
        }
        static unsafe void Free(PsKessanShoKamokuRecord* ptr)
        {
            NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)ptr);
        }
        public unsafe KessanshoKamokuBuffer()
        {
            this.pContent = KessanshoKamokuBuffer.Alloc();
            this.InitExtendValues();
        }
        ~KessanshoKamokuBuffer()
        {
            this.Dispose(false);
        }
        void Destroy()
        {
            this.FreeContent();
        }
        unsafe void FreeContent()
        {
            PsKessanShoKamokuRecord* ptr = this.pContent;
            if (ptr != null)
            {
                PsKessanShoKamokuRecord* pHeapPointer = ptr;
                NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)pHeapPointer);
                // Clearing the pointer makes repeated FreeContent calls do nothing.
                this.pContent = (PsKessanShoKamokuRecord*)null;
            }
        }
        public unsafe PsKessanShoKamokuRecord* Content => this.pContent;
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
