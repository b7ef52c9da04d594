/*
 * Holds one native DBTest object for the life of a managed instance. The constructor obtains it
 * from NativeModule. Dispose() and the finalizer both route through Dispose(bool) to Release,
 * which passes the pointer to DBTestRelease once and then nulls it, so a second disposal does
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class DBTestLib : IDisposable
    {
        unsafe DBTest* m_pDBTest;

        public unsafe DBTestLib()
        {
            this.m_pDBTest = NativeModule.DBTestObtain();
        }
        ~DBTestLib()
        {
            this.Dispose(false);
        }
        void Destroy()
        {
            this.Release();
        }
        unsafe void Release()
        {
            if (this.m_pDBTest == null)
            {
                return;
            }
            NativeModule.DBTestRelease(this.m_pDBTest);
            this.m_pDBTest = null;
        }
        public unsafe void Close()
        {
            // Passes the handle to DBTestDispose but leaves m_pDBTest set, so a later Dispose
            // still hands the same pointer to DBTestRelease.
            NativeModule.DBTestDispose(this.m_pDBTest);
        }
        /// <summary>
        /// Both paths release the native handle. m_pDBTest is cleared afterwards.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Release();
                return;
            }
            this.Release();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
