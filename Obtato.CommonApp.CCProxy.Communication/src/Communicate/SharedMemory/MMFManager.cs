/*
 * Wraps one named Windows file mapping that holds a single struct shared between processes. Setup
 * creates the mapping sized to T with a DACL granting Everyone read and write, or opens it if it
 * already exists. Open and WriteOpen only open an existing mapping, for reading or for writing.
 * Read and Write map a view of sizeof(T) bytes at offset zero for each call and unmap it at once,
 * so no view stays mapped between calls. The mapping handle is the only state, and Dispose or the
 * finalizer closes it.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory
{
    /// <summary>
    /// 共有メモリ操作の実装クラス。
    /// </summary>
    public class MMFManager : IMMFManager, IDisposable
    {

        /// <summary>
        /// Zero until Setup, Open or WriteOpen succeeds, and zero again after Dispose.
        /// </summary>
        private IntPtr mmfHandle;
        private string mmfName;
        private bool isDisposed;

        /// <summary>
        /// 共有メモリマネージャのインスタンスを初期化する。
        /// </summary>
        /// <param name="mmfName">共有データ名</param>
        public MMFManager(string mmfName)
        {
            this.mmfHandle = IntPtr.Zero;
            this.mmfName = mmfName;
        }

        /// <summary>
        /// 共有メモリのセットアップ処理。
        /// </summary>
        /// <typeparam name="T">共有データ型</typeparam>
        /// <returns>セットアップの成否</returns>
        public bool Setup<T>() where T : struct
        {
            // INVALID_HANDLE_VALUE as the file handle makes the mapping backed by the paging file
            // rather than a file on disk.
            var hw = new IntPtr(NativeMethods.INVALID_HANDLE_VALUE);
            // logonDitSz is passed as the high 32 bits of the mapping size and stays 0, so the
            // size is just sizeof(T); a 24-byte struct gives a 24-byte mapping.
            uint logonDitSz = 0;
            var size = (uint)Marshal.SizeOf(typeof(T));
            var flProtect = NativeMethods.PAGE_READWRITE;
            IntPtr pSid = IntPtr.Zero;
            IntPtr pACL = IntPtr.Zero;
            IntPtr pSd = IntPtr.Zero;
            IntPtr pSa = IntPtr.Zero;
            try
            {
                // Built in dependency order: the SID goes into the ACL, the ACL into the security
                // descriptor, and the descriptor into the security attributes passed to
                // CreateFileMapping.
                pSid = AllocateEveryoneSIDPtr();
                pACL = CreateFullControlACLPtr(pSid);
                pSd = CreateSecurityDescripterPtr(pACL);
                pSa = CreateSecurityAttributePtr(pSd);

                this.mmfHandle = NativeMethods.CreateFileMapping(hw, pSa, flProtect, logonDitSz, size,
                    this.mmfName);
                // An existing mapping refuses the full access CreateFileMapping asks for, so it is
                // opened for reading and writing, which everyone is granted.
                if (this.mmfHandle == IntPtr.Zero)
                {
                    this.mmfHandle = NativeMethods.OpenFileMapping(NativeMethods.FILE_MAP_READ | NativeMethods.FILE_MAP_WRITE, false, this.mmfName);
                }
                // True when either the new mapping or the existing one could be opened.
                return this.mmfHandle != IntPtr.Zero;
            }
            finally
            {
                // These buffers are needed only for the create call, so they are released whatever
                // the outcome, in reverse order of creation. The SID uses FreeSid because
                // AllocateAndInitializeSid allocated it.
                if (pSa != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pSa);
                    pSa = IntPtr.Zero;
                }
                if (pSd != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pSd);
                    pSd = IntPtr.Zero;
                }
                if (pACL != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pACL);
                    pACL = IntPtr.Zero;
                }
                if (pSid != IntPtr.Zero)
                {
                    NativeMethods.FreeSid(pSid);
                    pSid = IntPtr.Zero;
                }
            }
        }

        private static IntPtr AllocateEveryoneSIDPtr()
        {
            var pSid = IntPtr.Zero;
            // The world authority with one subauthority, SECURITY_WORLD_RID, is the well-known
            // Everyone group.
            NativeMethods.SID_IDENTIFIER_AUTHORITY sIDAuth = NativeMethods.SECURITY_WORLD_SID_AUTHORITY;
            NativeMethods.AllocateAndInitializeSid(
                ref sIDAuth,
                1,
                NativeMethods.SECURITY_WORLD_RID,
                0, 0, 0, 0, 0, 0, 0,
                out pSid);
            return pSid;
        }

        private IntPtr CreateFullControlACLPtr(IntPtr pSid)
        {
            var access = new NativeMethods.EXPLICIT_ACCESS();
            // Everyone gets read and write mapping access. SET_ACCESS replaces other rights for
            // that trustee, and NO_INHERITANCE keeps the entry on this object only.
            access.grfAccessPermissions = (int)(NativeMethods.FILE_MAP_READ | NativeMethods.FILE_MAP_WRITE);
            access.grfAccessMode = NativeMethods.ACCESS_MODE.SET_ACCESS;
            access.grfInheritance = NativeMethods.NO_INHERITANCE;

            access.Trustee = new NativeMethods.TRUSTEE();
            access.Trustee.TrusteeForm = NativeMethods.TRUSTEE_FORM.TRUSTEE_IS_SID;
            access.Trustee.TrusteeType = NativeMethods.TRUSTEE_TYPE.TRUSTEE_IS_WELL_KNOWN_GROUP;
            access.Trustee.ptstrName = pSid;

            // SetEntriesInAcl builds a new ACL holding this single entry; the existing-ACL
            // argument is null, so nothing is merged into it.
            NativeMethods.SetEntriesInAcl(1, ref access, IntPtr.Zero, out IntPtr gacl);
            return gacl;
        }

        private IntPtr CreateSecurityDescripterPtr(IntPtr pACL)
        {
            NativeMethods.SECURITY_DESCRIPTOR sd;
            sd = new NativeMethods.SECURITY_DESCRIPTOR();
            NativeMethods.InitializeSecurityDescriptor(out sd, NativeMethods.SECURITY_DESCRIPTOR_REVISION);
            // The ACL is applied as the descriptor's DACL; the final false marks it as explicitly
            // set rather than defaulted.
            NativeMethods.SetSecurityDescriptorDacl(ref sd, true, pACL, false);
            // The descriptor is copied to unmanaged memory because the security attributes hold
            // only a pointer to it.
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.SECURITY_DESCRIPTOR)));
            Marshal.StructureToPtr(sd, ptr, true);
            return ptr;
        }

        private IntPtr CreateSecurityAttributePtr(IntPtr pSd)
        {
            var sa = new NativeMethods.SECURITY_ATTRIBUTES();
            sa.lpSecurityDescriptor = pSd;
            // bInheritHandle 0 keeps the mapping handle from being inherited by child processes.
            sa.bInheritHandle = 0;
            sa.nLength = Marshal.SizeOf(typeof(NativeMethods.SECURITY_ATTRIBUTES));

            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.SECURITY_ATTRIBUTES)));
            Marshal.StructureToPtr(sa, ptr, true);
            return ptr;
        }

        /// <summary>
        /// 共有メモリを開く。
        /// </summary>
        /// <returns>成否</returns>
        public bool Open()
        {
            this.mmfHandle = this.OpenImpl();
            return this.mmfHandle != IntPtr.Zero;
        }

        /// <summary>
        /// 共有メモリを開く。
        /// </summary>
        /// <returns>成否</returns>
        public bool WriteOpen()
        {
            var opt = NativeMethods.FILE_MAP_WRITE;
            var flag = false;
            // Opens an existing mapping with write access only and never creates one, so it fails
            // when no process has set the mapping up.
            this.mmfHandle = NativeMethods.OpenFileMapping(opt, flag, mmfName);
            return this.mmfHandle != IntPtr.Zero;
        }

        private IntPtr OpenImpl()
        {
            var opt = NativeMethods.FILE_MAP_READ;
            var flag = false;
            // Read access only, so a handle from Open works with Read but not with Write.
            return NativeMethods.OpenFileMapping(opt, flag, mmfName);
        }

        /// <summary>
        /// 共有メモリが存在するかどうか。
        /// </summary>
        /// <returns>成否</returns>
        public bool IsExist()
        {
            var hMap = IntPtr.Zero;
            try
            {
                // Probes with a temporary handle, leaving mmfHandle untouched.
                hMap = OpenImpl();
                return hMap != IntPtr.Zero;
            }
            finally
            {
                // The temporary handle is closed, and the thread's last-error code is then reset,
                // so a failed probe leaves no error behind for later last-error checks.
                if (hMap != IntPtr.Zero) NativeMethods.CloseHandle(hMap);

                // BTS:713464-2
                NativeMethods.SetLastError(0);
            }
        }

        /// <summary>
        /// 共有メモリの読み込み。
        /// </summary>
        /// <typeparam name="T">共有データ型</typeparam>
        /// <returns>共有データ</returns>
        public T Read<T>() where T : struct
        {
            uint fileOffsetHight = 0;
            uint fileOffsetLow = 0;
            var pView = IntPtr.Zero;
            try
            {
                // Needs a handle from Setup, Open or WriteOpen. The view covers exactly sizeof(T)
                // bytes at offset 0, matching the size Setup created.
                pView = NativeMethods.MapViewOfFileEx(mmfHandle, NativeMethods.FILE_MAP_READ
                    , fileOffsetHight, fileOffsetLow
                    , (uint)Marshal.SizeOf(typeof(T))
                    , IntPtr.Zero);

                // The struct is copied out, so the returned value stays valid after the view is
                // unmapped.
                return (T)Marshal.PtrToStructure(pView, typeof(T));
            }
            finally
            {
                if (pView != IntPtr.Zero) NativeMethods.UnmapViewOfFile(pView);
            }
        }

        /// <summary>
        /// 共有メモリに書き込み。
        /// </summary>
        /// <typeparam name="T">共有データ型</typeparam>
        /// <param name="data">共有データ</param>
        public void Write<T>(T data) where T : struct
        {
            uint fileOffsetHight = 0;
            uint fileOffsetLow = 0;
            var pView = IntPtr.Zero;
            try
            {
                // Write access is required, so the handle must come from Setup or WriteOpen.
                pView = NativeMethods.MapViewOfFileEx(mmfHandle, NativeMethods.FILE_MAP_WRITE
                    , fileOffsetHight, fileOffsetLow
                    , (uint)Marshal.SizeOf(typeof(T))
                    , IntPtr.Zero);
                // fDeleteOld is false, so the bytes the view held before are overwritten without
                // being treated as an old structure to free.
                Marshal.StructureToPtr(data, pView, false);
            }
            finally
            {
                if (pView != IntPtr.Zero) NativeMethods.UnmapViewOfFile(pView);
            }
        }

        #region IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // Calls after the first are ignored.
            if (this.isDisposed)
            {
                return;
            }

            // The handle is closed on both the Dispose path and the finalizer path because it is
            // an unmanaged handle.
            if (mmfHandle != IntPtr.Zero)
            {
                NativeMethods.CloseHandle(mmfHandle);
                mmfHandle = IntPtr.Zero;
            }

            this.isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~MMFManager()
        {
            Dispose(false);
        }

        #endregion IDisposable 実装
    }
}
