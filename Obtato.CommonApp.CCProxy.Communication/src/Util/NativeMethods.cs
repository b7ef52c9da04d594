/*
 * Collects Win32 constants, structures and P/Invoke signatures for four areas: sending WM_COPYDATA
 * to another window, sharing memory through named file mappings, adjusting a message box through a
 * thread-local CBT hook, and building a security descriptor whose DACL grants access to a SID.
 * Only declarations are here. Callers combine them in the order the native API needs, for example
 * CreateFileMapping, MapViewOfFileEx, UnmapViewOfFile and CloseHandle, or
 * AllocateAndInitializeSid, SetEntriesInAcl, InitializeSecurityDescriptor,
 * SetSecurityDescriptorDacl and then FreeSid. The values mirror the native headers.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// Internal, so these raw signatures can be reached only from this assembly.
    /// </summary>
    internal static class NativeMethods
    {
        #region Win32関連の情報

        // WM_COPYDATA定数
        public static readonly int WM_COPYDATA = 0x4A;

        // WM_USER定数
        public static readonly int WM_USER = 0x400;

        // メモリ共有関連
        public static readonly UInt32 FILE_MAP_READ = 0x0004;
        /// <summary>
        /// Access flags combine with bitwise OR for OpenFileMapping and MapViewOfFileEx; for
        /// example, FILE_MAP_READ | FILE_MAP_WRITE is 0x0006.
        /// </summary>
        public static readonly UInt32 FILE_MAP_WRITE = 0x0002;
        /// <summary>
        /// Page protection for the flProtect argument of CreateFileMapping; it has the same value
        /// as FILE_MAP_READ but belongs to a different parameter.
        /// </summary>
        public static readonly UInt32 PAGE_READWRITE = 0x0004;
        /// <summary>
        /// Passed to CreateFileMapping as new IntPtr(-1), this asks for a mapping backed by the
        /// paging file instead of a disk file.
        /// </summary>
        public static readonly int INVALID_HANDLE_VALUE = -1;

        // エラー定数
        public static readonly int ERROR_ALREADY_EXISTS = 183;

        // 現在のスレッドが実行プロセスに適したアクセス トークンを持っていません。
        public static readonly int ERROR_NO_TOKEN = 1008;

        // MessageBox関連
        public static readonly int MB_OK = 0x00000000;
        /// <summary>
        /// MessageBox options combine by OR; for example, MB_YESNO | MB_ICONWARNING is 0x34.
        /// </summary>
        public static readonly int MB_OKCANCEL = 0x00000001;
        public static readonly int MB_YESNO = 0x00000004;
        public static readonly int MB_ICONERROR = 0x00000010;
        public static readonly int MB_ICONINFO = 0x00000020;
        public static readonly int MB_ICONWARNING = 0x00000030;
        /// <summary>
        /// These are UInt32 like MessageBox's result, so they compare without a cast; 6 matches
        /// ID_BUT_YES because message box results use the button IDs.
        /// </summary>
        public static readonly UInt32 MessageBoxResultOK = 1;
        public static readonly UInt32 MessageBoxResultYes = 6;

        // CBTフック
        public static readonly int WH_CBT = 5;

        // CBTフック・フィルタ
        public static readonly int HCBT_ACTIVATE = 5;

        // メッセージ・ボックス内コントロールID
        public static readonly int ID_BUT_OK = 1;
        /// <summary>
        /// Button control IDs inside a message box, used with GetDlgItem and SetDlgItemText once
        /// HCBT_ACTIVATE reports the box's window to a CBT hook.
        /// </summary>
        public static readonly int ID_BUT_CANCEL = 2;
        public static readonly int ID_BUT_ABORT = 3;
        public static readonly int ID_BUT_RETRY = 4;
        public static readonly int ID_BUT_IGNORE = 5;
        public static readonly int ID_BUT_YES = 6;
        public static readonly int ID_BUT_NO = 7;

        // SetWindowPos
        public static readonly UInt32 SWP_NOZORDER = 0x0004;
        /// <summary>
        /// Flags for SetWindowPos; with SWP_NOZORDER the hWndInsertAfter argument is ignored.
        /// </summary>
        public static readonly UInt32 SWP_SHOWWINDOW = 0x0040;

        /// <summary>
        /// Payload of WM_COPYDATA: cbData is the byte count of the buffer at lpData, and that
        /// buffer must stay valid until SendMessage returns.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// A free value the receiver can use to tell kinds of payload apart.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        #endregion 

        #region RunAsAdminicator関連の情報

        /// <summary>
        /// Value must hold exactly six bytes to match the SizeConst of SID_IDENTIFIER_AUTHORITY.
        /// </summary>
        public static readonly SID_IDENTIFIER_AUTHORITY SECURITY_WORLD_SID_AUTHORITY = new SID_IDENTIFIER_AUTHORITY { Value = new byte[] { 0, 0, 0, 0, 0, 1 } };

        public static readonly int SECURITY_WORLD_RID = 0;
        /// <summary>
        /// Combined by OR these give 0x001FFFFF, a value for grfAccessPermissions in
        /// EXPLICIT_ACCESS.
        /// </summary>
        public static readonly int SPECIFIC_RIGHTS_ALL = 0x0000FFFF; // 全権限
        public static readonly int STANDARD_RIGHTS_ALL = 0x001F0000; // 全権限

        /// <summary>
        /// Value for grfInheritance in EXPLICIT_ACCESS.
        /// </summary>
        public static readonly int NO_INHERITANCE = 0x0;

        /// <summary>
        /// 20 is the marshaled size of the SECURITY_DESCRIPTOR struct below in a 32-bit process
        /// (two bytes, a short and four 4-byte pointers); in a 64-bit process the struct takes 40
        /// bytes with padding.
        /// </summary>
        public static readonly int SECURITY_DESCRIPTOR_MIN_LENGTH = 20;
        public static readonly uint SECURITY_DESCRIPTOR_REVISION = 1;

        /// <summary>
        /// SetEntriesInAcl returns its error code directly, so its result is compared with this
        /// value instead of being read from the last error.
        /// </summary>
        public static readonly int ERROR_SUCCESS = 0;

        /// <summary>
        /// nLength must be set to the marshaled size of this struct, and bInheritHandle is an int
        /// where any nonzero value means true. CreateFileMapping here takes the attributes as an
        /// IntPtr, so the struct has to be marshaled to unmanaged memory first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }

        /// <summary>
        /// The fields are private because managed code only hands this struct to
        /// InitializeSecurityDescriptor and SetSecurityDescriptorDacl. The DACL pointer stored in
        /// it refers to the ACL from SetEntriesInAcl, so that ACL must outlive any use of the
        /// descriptor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SECURITY_DESCRIPTOR
        {
            byte revision;
            byte size;
            short control;
            IntPtr owner;
            IntPtr group;
            IntPtr sacl;
            IntPtr dacl;
        }

        /// <summary>
        /// Enum values follow declaration order (0, 1, ...) and must match the native enum.
        /// </summary>
        public enum MULTIPLE_TRUSTEE_OPERATION
        {
            NO_MULTIPLE_TRUSTEE,
            TRUSTEE_IS_IMPERSONATE
        }

        /// <summary>
        /// Members take positional values 0 to 8, so TRUSTEE_IS_WELL_KNOWN_GROUP is 5; reordering
        /// members changes what native code receives.
        /// </summary>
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
        }

        /// <summary>
        /// With TRUSTEE_IS_SID (0), ptstrName carries a SID pointer rather than a string.
        /// </summary>
        public enum TRUSTEE_FORM
        {
            TRUSTEE_IS_SID,
            TRUSTEE_IS_NAME,
            TRUSTEE_BAD_FORM,
            TRUSTEE_IS_OBJECTS_AND_SID,
            TRUSTEE_IS_OBJECTS_AND_NAME
        }

        /// <summary>
        /// ptstrName is an IntPtr so it can carry a SID from AllocateAndInitializeSid;
        /// pMultipleTrustee stays zero with NO_MULTIPLE_TRUSTEE.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TRUSTEE
        {
            public IntPtr pMultipleTrustee;
            public MULTIPLE_TRUSTEE_OPERATION MultipleTrusteeOperation;
            public TRUSTEE_FORM TrusteeForm;
            public TRUSTEE_TYPE TrusteeType;
            public IntPtr ptstrName;
        }

        /// <summary>
        /// Counting on from the explicit 0, GRANT_ACCESS is 1 and SET_ACCESS is 2.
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
        }

        /// <summary>
        /// Embeds TRUSTEE by value. SetEntriesInAcl takes a single entry by ref, so its count
        /// argument is 1 when one struct is passed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct EXPLICIT_ACCESS
        {
            public int grfAccessPermissions;
            public ACCESS_MODE grfAccessMode;
            public int grfInheritance;
            public TRUSTEE Trustee;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SID_IDENTIFIER_AUTHORITY
        {
            /// <summary>
            /// Marshaled inline as six bytes, not as a pointer to an array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Value;
        }

        #endregion

        #region Win32 API

        /// <summary>
        /// Without a CharSet the strings marshal as ANSI, and ThrowOnUnmappableChar makes a
        /// character outside the code page throw instead of being replaced. A null class or title
        /// matches any window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Returns the thread ID (declared as IntPtr) and writes the owning process ID to the out
        /// argument.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// SendMessage blocks until the receiving window has processed WM_COPYDATA, which lets the
        /// caller free the buffer afterwards.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Returns IntPtr.Zero on failure; SetLastError lets Marshal.GetLastWin32Error report the
        /// reason.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern IntPtr OpenFileMapping(UInt32 dwDesiredAccess, bool bInheritHandle, string lpName);

        /// <summary>
        /// If a mapping named lpName already exists, this returns a handle to it and sets the last
        /// error to ERROR_ALREADY_EXISTS (183), which is how a caller tells creating a mapping from
        /// joining one.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpFileMappingAttributes, UInt32 flProtect, UInt32 dwMaximumSizeHigh, UInt32 dwMaximumSizeLow, string lpName);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// A zero lpBaseAddress lets the system choose the address, and a zero byte count maps to
        /// the end of the mapping; failure returns IntPtr.Zero.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr MapViewOfFileEx(IntPtr hFileMappingObject, UInt32 dwDesiredAccess, UInt32 dwFileOffsetHigh, UInt32 dwFileOffsetLow, UInt32 dwNumberOfBytesToMap, IntPtr lpBaseAddress);

        /// <summary>
        /// Takes the address that MapViewOfFileEx returned; the view stays mapped until this runs,
        /// even after the mapping handle is closed.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        /// <summary>
        /// Lets a caller reset the thread's last-error value, for example to 0 before a call whose
        /// last error is checked afterwards.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void SetLastError(UInt32 dwErrorCode);

        // MessageBox
        [DllImport("user32.dll", CharSet = CharSet.Auto, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern UInt32 MessageBox(IntPtr hWnd, String text, String caption, int options);

        // CBTフック
        // SetWindowsHookExのドキュメント
        // http://msdn.microsoft.com/ja-jp/library/windows/desktop/ms644990.aspx
        // フックプロシージャのドキュメント
        // http://msdn.microsoft.com/ja-jp/library/windows/desktop/ms644959.aspx

        // フックプロシージャのデリゲート
        public delegate IntPtr HOOKPROC(Int32 nCode, IntPtr wParam, IntPtr lParam);

        // SetWindowsHookEx
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(int idHook, HOOKPROC lpfn, IntPtr hInstance, IntPtr threadId);

        /// <summary>
        /// Removes the hook that SetWindowsHookEx installed. The HOOKPROC delegate passed there
        /// must stay referenced until this runs, or the garbage collector may free it while native
        /// code still calls it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(IntPtr hHook);

        /// <summary>
        /// A hook procedure passes the event on to later hooks by returning this call's result.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Declared as IntPtr so it can be passed directly as the threadId of SetWindowsHookEx,
        /// which limits a WH_CBT hook to the calling thread.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern IntPtr GetCurrentThreadId();

        // メッセージ・ボックス内ラベルの文字列変更
        [DllImport("user32.dll", CharSet = CharSet.Auto, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        public static extern bool SetDlgItemText(IntPtr hWnd, int nIDDlgItem, string lpString);

        // メッセージ・ボックス内コントロールのウィンドウハンドル
        [DllImport("user32.dll")]
        public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

        //ウィンドウの位置情報
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT { public int left, top, right, bottom; };

        //スクリーンのポイント
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT { public int x, y; };

        //ウィンドウの現在位置を取得
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        //コントロールのスクリーン座標を座標をクライアント座標に変換
        [DllImport("user32.dll")]
        public static extern bool ScreenToClient(IntPtr hWnd, out POINT lpPoint);

        // SetWindowPos
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, UInt32 uFlags);

        /// <summary>
        /// nSubAuthorityCount says how many of the eight sub-authority arguments are used; the SID
        /// written to pSid is released with FreeSid.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool AllocateAndInitializeSid(ref SID_IDENTIFIER_AUTHORITY pIdentifierAuthority, byte nSubAuthorityCount, int dwSubAuthority0, int dwSubAuthority1, int dwSubAuthority2, int dwSubAuthority3, int dwSubAuthority4, int dwSubAuthority5, int dwSubAuthority6, int dwSubAuthority7, out IntPtr pSid);

        [DllImport("advapi32.dll")]
        public static extern IntPtr FreeSid(IntPtr pSid);

        /// <summary>
        /// Builds a new ACL from the entries and OldAcl; the ACL written to NewAcl is allocated by
        /// the system and released with LocalFree.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int SetEntriesInAcl(int cCountOfExplicitEntries, ref EXPLICIT_ACCESS pListOfExplicitEntries, IntPtr OldAcl, out IntPtr NewAcl);

        /// <summary>
        /// Fills the out struct as an empty descriptor with the given revision.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool InitializeSecurityDescriptor(out SECURITY_DESCRIPTOR SecurityDescriptor, uint dwRevision);

        /// <summary>
        /// With daclPresent true, the descriptor keeps the given ACL pointer rather than a copy.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool SetSecurityDescriptorDacl(ref SECURITY_DESCRIPTOR sd, bool daclPresent, IntPtr dacl, bool daclDefaulted);

        //--------------
        // 画面表示関連
        //--------------

        public delegate int EnumerateWindowsCallback(IntPtr hWnd, int lParam);

        /// <summary>
        /// Calls the callback for each top-level window until the callback returns 0; the delegate
        /// only has to stay alive during this synchronous call.
        /// </summary>
        [DllImport("user32")]
        public static extern int EnumWindows(EnumerateWindowsCallback lpEnumFunc, int lParam);

        #endregion
    }
}
