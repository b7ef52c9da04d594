/*
 * Owns one 377-byte native record on the process heap, which Alloc allocates and initialises in
 * the constructor and FreeContent frees once, reached from Dispose() or the finalizer. After
 * allocation the constructor calls the virtual InitExtendValues so a subclass can set managed-only
 * state, and Content exposes the raw pointer read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class GenkaShokyakuBuffer : System.IDisposable
    {
        protected unsafe PsGenkaShokyakuRecord* pContent;
        protected virtual void InitExtendValues() { }
        static unsafe PsGenkaShokyakuRecord* Alloc()
        {
            PsGenkaShokyakuRecord* pHeapPointer = (PsGenkaShokyakuRecord*)NativeModule.HeapAlloc(NativeModule.GetProcessHeap(), 8, 377);
            PsGenkaShokyakuRecord* result2;
            bool result = default;
            try
            {
                if (pHeapPointer != null)
                {
                    // The return value of the init call is ignored, and pHeapPointer itself is
                    // handed back.
                    NativeModule.InitGenkaShokyakuRecord(pHeapPointer);
                    result2 = pHeapPointer;
                    result = true;
                    return result2;
                }
                result2 = (PsGenkaShokyakuRecord*)null;
                result = true;
                return result2;
            }
            finally
            {
                // Reached only if InitGenkaShokyakuRecord throws, since result is set before both
                // returns.
                if (!result)
                {
                    NativeModule.delete((void*)pHeapPointer, pHeapPointer);
                }
            }
        }
        static unsafe void Free(PsGenkaShokyakuRecord* ptr)
        {
            NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)ptr);
        }
        public unsafe GenkaShokyakuBuffer()
        {
            this.pContent = GenkaShokyakuBuffer.Alloc();
            this.InitExtendValues();
        }
        ~GenkaShokyakuBuffer()
        {
            this.Dispose(false);
        }
        void Destroy()
        {
            this.FreeContent();
        }
        unsafe void FreeContent()
        {
            PsGenkaShokyakuRecord* ptr = this.pContent;
            if (ptr != null)
            {
                PsGenkaShokyakuRecord* pHeapPointer = ptr;
                NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)pHeapPointer);
                // Nulling pContent turns any later FreeContent call into a no-op.
                this.pContent = (PsGenkaShokyakuRecord*)null;
            }
        }
        /// <summary>
        /// Read-only, so the record pointer can't be swapped; callers write fields through the
        /// derived properties or through this pointer.
        /// </summary>
        public unsafe PsGenkaShokyakuRecord* Content => this.pContent;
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
