/*
 * Declares Win32 functions, structures and constants for native work done directly from managed
 * code. These cover finding windows and sending them WM_COPYDATA, named file mappings, message
 * boxes whose buttons can be adjusted through a CBT hook, window positioning, and building an
 * access-control list for a security descriptor. The declarations only describe native signatures;
 * every call, and the order between calls, is up to the callers. The constants are static readonly
 * fields rather than const, so they cannot be used as switch case labels.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.Util {
    internal static class Win32 {

		public static readonly int WM_COPYDATA = 0x4A;
		public static readonly int WM_USER = 0x400;
		[DllImport("user32.dll", SetLastError = true)]
		public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
		/// <summary>
		/// Returns the id of the thread that created the window; the process id comes back through
		/// lpdwProcessId.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		public static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, out Int32 lpdwProcessId);
		/// <summary>
		/// For WM_COPYDATA, the COPYDATASTRUCT is passed by reference, and the buffer at lpData
		/// must stay valid until SendMessage returns.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);
		/// <summary>
		/// Sequential layout keeps the native field order; cbData is the byte count of the block at
		/// lpData, not a character count.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}
	
		public static readonly uint FILE_MAP_READ = 0x0004;
		public static readonly uint FILE_MAP_WRITE = 0x0002;
		public static readonly uint PAGE_READWRITE = 0x04;
		/// <summary>
		/// Passing INVALID_HANDLE_VALUE as hFile to CreateFileMapping backs the mapping with the
		/// paging file. ERROR_ALREADY_EXISTS is then the last error if a mapping with that name
		/// already existed, and it can be read through Marshal.GetLastWin32Error because
		/// SetLastError is true.
		/// </summary>
		public static readonly int INVALID_HANDLE_VALUE = -1;
		public static readonly int ERROR_ALREADY_EXISTS = 183;
		public static readonly int ERROR_NO_TOKEN = 1008;
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr OpenFileMapping(uint dwDesiredAccess, bool bInheritHandle, string lpName);
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpFileMappingAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool CloseHandle(IntPtr hObject);
		/// <summary>
		/// Returns IntPtr.Zero on failure; a byte count of zero maps from the offset to the end of
		/// the mapping.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern IntPtr MapViewOfFileEx(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap, IntPtr lpBaseAddress);
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);
		/// <summary>
		/// Setting the last error to zero before a call lets a later error check tell a fresh
		/// failure from a stale one.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern void SetLastError(uint dwErrorCode);
		/// <summary>
		/// EnumWindows calls this delegate once per top-level window until it returns zero or the
		/// windows run out; lParam is passed through unchanged.
		/// </summary>
		public delegate int EnumerateWindowsCallback(IntPtr hWnd, int lParam);
		[DllImport("user32")]
		public static extern int EnumWindows(EnumerateWindowsCallback lpEnumFunc, int lParam);
		
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern uint MessageBox(IntPtr hWnd, string text, string caption, int options);
		/// <summary>
		/// Button and icon flags are combined with bitwise OR; for example, MB_YESNO |
		/// MB_ICONWARNING is 0x4 | 0x30 = 0x34. The returned value is compared with
		/// MessageBoxResultOK or MessageBoxResultYes, which equal ID_BUT_OK and ID_BUT_YES.
		/// </summary>
		public static readonly int MB_OK = 0x0;
		public static readonly int MB_OKCANCEL = 0x1;
		public static readonly int MB_YESNO = 0x4;
		public static readonly int MB_ICONERROR = 0x10;
		public static readonly int MB_ICONINFO = 0x20;
		public static readonly int MB_ICONWARNING = 0x30;
		public static readonly uint MessageBoxResultOK = 0x0001;
		public static readonly uint MessageBoxResultYes = 0x0006;
		
		/// <summary>
		/// A WH_CBT hook installed for a thread receives HCBT_ACTIVATE as nCode when a window on
		/// that thread is about to be activated, with wParam holding its handle. At that point a
		/// dialog's buttons already exist and can be reached with GetDlgItem and the ID_BUT values.
		/// </summary>
		public static readonly int WH_CBT = 5;
		public static readonly int HCBT_ACTIVATE = 5;
		public static readonly int ID_BUT_OK = 1;
		public static readonly int ID_BUT_CANCEL = 2;
		public static readonly int ID_BUT_ABORT = 3;
		public static readonly int ID_BUT_RETRY = 4;
		public static readonly int ID_BUT_IGNORE = 5;
		public static readonly int ID_BUT_YES = 6;
		public static readonly int ID_BUT_NO = 7;
		/// <summary>
		/// The HOOKPROC delegate passed here must stay referenced until UnhookWindowsHookEx, or the
		/// garbage collector can free it while native code still calls it; codes the hook does not
		/// handle go on through CallNextHookEx.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr SetWindowsHookEx(int idHook, HOOKPROC lpfn, IntPtr hInstance, IntPtr threadId);
		[DllImport("user32.dll")]
		public static extern bool UnhookWindowsHookEx(IntPtr hHook);
		[DllImport("user32.dll")]
		public static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);
		[DllImport("kernel32.dll")]
		public static extern IntPtr GetCurrentThreadId();
		public delegate IntPtr HOOKPROC(int nCode, IntPtr wParam, IntPtr lParam);
		
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern bool SetDlgItemText(IntPtr hWnd, int nIDDlgItem, string lpString);
		[DllImport("user32.dll")]
		public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);
		/// <summary>
		/// GetWindowRect gives screen coordinates with right and bottom exclusive, so width is
		/// right - left; for example, left 100 and right 400 give 300.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
		[DllImport("user32.dll")]
		public static extern bool ScreenToClient(IntPtr hWnd, out POINT lpPoint);
		[DllImport("user32.dll")]
		public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);
		/// <summary>
		/// SWP_NOZORDER makes SetWindowPos ignore hWndInsertAfter, so only position and size
		/// change; SWP_SHOWWINDOW also shows the window.
		/// </summary>
		public static readonly uint SWP_NOZORDER = 0x0004;
		public static readonly uint SWP_SHOWWINDOW = 0x0040;
		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int x;
			public int y;
		}
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
		
        /// <summary>
        /// These enums take implicit values counting from 0 in declaration order to match the
        /// native enums, so members must not be reordered or removed.
        /// </summary>
        public enum ACCESS_MODE
        {
            NOT_USED_ACCESS = 0,
            GRANT_ACCESS,
            SET_ACCESS,
            DENY_ACCESS,
            REVOKE_ACCESS,
            SET_AUDIT_SUCCESS,
            SET_AUDIT_FAILURE
        };
        /// <summary>
        /// Holds the access rights, mode, inheritance and trustee for one entry, and is handed to
        /// SetEntriesInAcl to produce a new ACL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct EXPLICIT_ACCESS
        {
            public int grfAccessPermissions;
            public ACCESS_MODE grfAccessMode;
            public int grfInheritance;
            public TRUSTEE Trustee;
        };
        public enum MULTIPLE_TRUSTEE_OPERATION
        {
            NO_MULTIPLE_TRUSTEE = 0,
            TRUSTEE_IS_IMPERSONATE,
        };
        public enum TRUSTEE_FORM
        {
            TRUSTEE_IS_SID,
            TRUSTEE_IS_NAME,
            TRUSTEE_BAD_FORM,
            TRUSTEE_IS_OBJECTS_AND_SID,
            TRUSTEE_IS_OBJECTS_AND_NAME,
        };
        public enum TRUSTEE_TYPE
        {
            TRUSTEE_IS_UNKNOWN,
            TRUSTEE_IS_USER,
            TRUSTEE_IS_GROUP,
            TRUSTEE_IS_DOMAIN,
            TRUSTEE_IS_ALIAS,
            TRUSTEE_IS_WELL_KNOWN_GROUP,
            TRUSTEE_IS_DELETED,
            TRUSTEE_IS_INVALID,
            TRUSTEE_IS_COMPUTER
        };
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TRUSTEE
        {
            public IntPtr pMultipleTrustee;
            public MULTIPLE_TRUSTEE_OPERATION MultipleTrusteeOperation;
            public TRUSTEE_FORM TrusteeForm;
            public TRUSTEE_TYPE TrusteeType;
            /// <summary>
            /// When TrusteeForm is TRUSTEE_IS_SID, ptstrName carries a SID pointer rather than a
            /// string.
            /// </summary>
            public IntPtr ptstrName;
        }
        /// <summary>
        /// The SID returned here is native memory that must be released with FreeSid; sub-authority
        /// arguments beyond nSubAuthorityCount are ignored.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool AllocateAndInitializeSid(
            ref SID_IDENTIFIER_AUTHORITY pIdentifierAuthority,
            byte nSubAuthorityCount,
            int dwSubAuthority0,
            int dwSubAuthority1,
            int dwSubAuthority2,
            int dwSubAuthority3,
            int dwSubAuthority4,
            int dwSubAuthority5,
            int dwSubAuthority6,
            int dwSubAuthority7,
            out IntPtr pSid);
        [DllImport("advapi32.dll")]
        public static extern IntPtr FreeSid(IntPtr pSid);
        /// <summary>
        /// Returns an error code, ERROR_SUCCESS (0) on success, rather than a bool; the single
        /// EXPLICIT_ACCESS is passed by reference, so a count of 1 describes exactly that entry.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int SetEntriesInAcl(int cCountOfExplicitEntries,
                                    ref EXPLICIT_ACCESS pListOfExplicitEntries,
                                    IntPtr OldAcl,
                                    out IntPtr NewAcl);
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool InitializeSecurityDescriptor(
            out SECURITY_DESCRIPTOR SecurityDescriptor,
            uint dwRevision);
        /// <summary>
        /// An absolute descriptor keeps only a pointer to the DACL, so the ACL memory must outlive
        /// every use of the descriptor.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool SetSecurityDescriptorDacl(ref SECURITY_DESCRIPTOR sd, bool daclPresent, IntPtr dacl, bool daclDefaulted);
        /// <summary>
        /// nLength must hold the struct's marshalled size, and lpSecurityDescriptor must point at a
        /// descriptor that stays at a fixed native address while it is in use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }
        /// <summary>
        /// Paired with SECURITY_WORLD_RID as the single sub-authority in AllocateAndInitializeSid.
        /// The rights constants below combine by OR: SPECIFIC_RIGHTS_ALL | STANDARD_RIGHTS_ALL =
        /// 0x001FFFFF.
        /// </summary>
        public static readonly SID_IDENTIFIER_AUTHORITY SECURITY_WORLD_SID_AUTHORITY = new SID_IDENTIFIER_AUTHORITY() { Value = new byte[] { 0, 0, 0, 0, 0, 0x01 } };
        public static readonly int SECURITY_WORLD_RID = 0x00000000;
        public static readonly int SPECIFIC_RIGHTS_ALL = 0x0000FFFF;
        public static readonly int STANDARD_RIGHTS_ALL = 0x001F0000;
        public static readonly int NO_INHERITANCE = 0x0;
        /// <summary>
        /// Filled by InitializeSecurityDescriptor with SECURITY_DESCRIPTOR_REVISION and given a
        /// DACL by SetSecurityDescriptorDacl. Its size depends on pointer width: on 32-bit it is 4
        /// bytes plus four 4-byte pointers, 20, matching SECURITY_DESCRIPTOR_MIN_LENGTH, while
        /// 64-bit alignment makes it 40.
        /// </summary>
        public struct SECURITY_DESCRIPTOR
        {
            private byte revision;
            private byte size;
            private short control;
            private IntPtr owner;
            private IntPtr group;
            private IntPtr sacl;
            private IntPtr dacl;
        }
        public static readonly int SECURITY_DESCRIPTOR_MIN_LENGTH = 20;
        public static readonly uint SECURITY_DESCRIPTOR_REVISION = 1;
        public static readonly int ERROR_SUCCESS = 0;
        [StructLayout(LayoutKind.Sequential)]
        public struct SID_IDENTIFIER_AUTHORITY
        {
            /// <summary>
            /// ByValArray with SizeConst 6 marshals the authority inline as exactly six bytes,
            /// matching the native struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Value;
        }
    }
}
