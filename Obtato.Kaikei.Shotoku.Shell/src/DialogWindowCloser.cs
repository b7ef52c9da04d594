/*
 * Closes every enabled dialog-class top-level window of the calling thread by answering it with
 * IDNO. CloseAll enumerates the thread's windows through EnumThreadWindows, the callback filters
 * them with IsWindowEnabled and IsDialogWindow, and EndDialog ends each match.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Main
{
    public class DialogWindowCloser
    {
        private enum DialogBoxCommandIDs : uint
        {
            IDOK = 1,
            IDCANCEL,
            IDABORT,
            IDRETRY,
            IDIGNORE,
            IDYES,
            IDNO,
            IDCLOSE,
            IDHELP,
            IDTRYAGAIN,
            IDCONTINUE,
            IDTIMEOUT = 32000
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassNameW(IntPtr hWnd,
            [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern bool EnumThreadWindows(uint dwThreadId,
            EnumThreadWndProc lpfn, int lParam);

        private delegate bool EnumThreadWndProc(IntPtr hwnd, int lParam);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        [DllImport("user32.dll")]
        private static extern bool IsWindowEnabled(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool EndDialog(IntPtr hDlg, DialogBoxCommandIDs nResult);

        public static void CloseAll()
        {
            EnumThreadWndProc callback =
                new EnumThreadWndProc(EnumThreadWindowsCallback);
            // The GCHandle roots the delegate until the enumeration ends, so it cannot be
            // collected while native code still calls it.
            GCHandle window = GCHandle.Alloc(callback);
            EnumThreadWindows(GetCurrentThreadId(), callback, 0);
            window.Free();
        }

        private static bool EnumThreadWindowsCallback(IntPtr hwnd, int lParam)
        {
            if (IsWindowEnabled(hwnd) && IsDialogWindow(hwnd))
            {
                EndDialog(hwnd, DialogBoxCommandIDs.IDNO);
            }
            // Returning true keeps the enumeration going, so every matching dialog is ended, not
            // just the first.
            return true;
        }

        public static bool IsDialogWindow(IntPtr hwnd)
        {
            const int MAX_BUFFER = 1024;
            StringBuilder builder = new StringBuilder(MAX_BUFFER);
            // Class names longer than the 1024-character buffer are cut off, and the return value
            // is ignored, so a failed call leaves the text empty and the test false.
            GetClassNameW(hwnd, builder, builder.Capacity);
            string name = builder.ToString();
            // This is a substring test against the literal "#32770", not an exact match.
            return name.Contains("#32770");
        }
    }
}
