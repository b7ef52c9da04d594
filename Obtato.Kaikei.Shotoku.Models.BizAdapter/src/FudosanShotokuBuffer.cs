/*
 * Owns one 279-byte native record on the process heap for a managed object. The constructor gets
 * the record from Alloc, which lets NativeModule initialise it, and then calls the virtual
 * InitExtendValues so a subclass can set its own managed state. FreeContent gives the memory back
 * with HeapFree and clears pContent, and both Dispose() and the finalizer end there.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class FudosanShotokuBuffer : System.IDisposable
    {
        protected unsafe Ps_Fudosan_ShotokuUchiwakeRecord* pContent;
        protected virtual void InitExtendValues() { }
        static unsafe Ps_Fudosan_ShotokuUchiwakeRecord* Alloc()
        {
            // The 279-byte size holds every offset FudosanShotokuRecord uses; its last text field
            // ends at byte 278.
            Ps_Fudosan_ShotokuUchiwakeRecord* pHeapPointer = (Ps_Fudosan_ShotokuUchiwakeRecord*)NativeModule.HeapAlloc(NativeModule.GetProcessHeap(), 8, 279);
            Ps_Fudosan_ShotokuUchiwakeRecord* result2;
            bool result = default;
            try
            {
                if (pHeapPointer != null)
                {
                    // The pointer kept is the one InitFudosanUchiwakeRecord returns, not
                    // pHeapPointer itself.
                    result2 = NativeModule.InitFudosanUchiwakeRecord(pHeapPointer);
                    result = true;
                    return result2;
                }
                result2 = (Ps_Fudosan_ShotokuUchiwakeRecord*)null;
                result = true;
                return result2;
            }
            finally
            {
                // result is set just before each return, so the buffer is deleted here only when
                // InitFudosanUchiwakeRecord throws; a failed allocation returns null without an
                // exception.
                if (!result)
                {
                    NativeModule.delete((void*)pHeapPointer, pHeapPointer);
                }
            }
        }
        static unsafe void Free(Ps_Fudosan_ShotokuUchiwakeRecord* ptr)
        {
            NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)ptr);
        }
        public unsafe FudosanShotokuBuffer()
        {
            this.pContent = FudosanShotokuBuffer.Alloc();
            // Runs after pContent is set, so an override can already write into the buffer; as a
            // virtual call from a base constructor, it runs before the derived constructor's body.
            this.InitExtendValues();
        }
        ~FudosanShotokuBuffer()
        {
            this.Dispose(false);
        }
        void Destroy()
        {
            this.FreeContent();
        }
        unsafe void FreeContent()
        {
            Ps_Fudosan_ShotokuUchiwakeRecord* ptr = this.pContent;
            // Clearing pContent after HeapFree means a second call finds null and does nothing,
            // which is what lets both Dispose paths reach this method.
            if (ptr != null)
            {
                Ps_Fudosan_ShotokuUchiwakeRecord* pHeapPointer = ptr;
                NativeModule.HeapFree(NativeModule.GetProcessHeap(), 0, (void*)pHeapPointer);
                this.pContent = (Ps_Fudosan_ShotokuUchiwakeRecord*)null;
            }
        }
        public unsafe Ps_Fudosan_ShotokuUchiwakeRecord* Content
        {
            get => this.pContent;
            // Hands both this object's buffer and the given pointer to
            // AssignFudosanUchiwakeRecord; pContent itself keeps pointing at the buffer this
            // object allocated.
            set => NativeModule.AssignFudosanUchiwakeRecord(this.pContent, value);
        }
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
