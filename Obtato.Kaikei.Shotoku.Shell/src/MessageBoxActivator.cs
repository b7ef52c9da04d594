/*
 * Brings enabled dialog windows of the calling thread to the foreground. Activate enumerates the
 * thread's top-level windows, and Callback keeps those that are enabled and whose class name
 * contains the dialog class text from the Contract resources. Each one it keeps is passed to
 * Win32.SetForegroundWindow.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Library;

namespace Obtato.Kaikei.Shotoku.Main
{
    public static class MessageBoxActivator
    {
        private delegate bool EnumThreadWndProc(IntPtr hwnd, int lParam);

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

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        [DllImport("user32.dll")]
        private static extern bool IsWindowEnabled(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool EndDialog(IntPtr hDlg, DialogBoxCommandIDs nResult);

        public static void Activate()
        {
            EnumThreadWndProc callback =
                new EnumThreadWndProc(Callback);
            // Roots the callback delegate for the length of the native enumeration and releases it
            // right after.
            GCHandle window = GCHandle.Alloc(callback);
            EnumThreadWindows(GetCurrentThreadId(), callback, 0);
            window.Free();
        }

        private static bool Callback(IntPtr hwnd, int lParam)
        {
            if (IsWindowEnabled(hwnd) && IsDialogWindow(hwnd))
            {
                Win32.SetForegroundWindow(hwnd);
            }
            // Always true, so the enumeration continues past a match and every matching window is
            // handed to SetForegroundWindow.
            return true;
        }

        private static bool IsDialogWindow(IntPtr hwnd)
        {
            const int MAX_BUFFER = 1024;
            StringBuilder builder = new StringBuilder(MAX_BUFFER);
            // The class name is read into a 1024-character buffer, and the result of the call is
            // not checked.
            GetClassNameW(hwnd, builder, builder.Capacity);
            string name = builder.ToString();
            // This is a substring test, so any class name containing the resource text counts.
            return name.Contains(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.クラス名称_Win32ダイアログ);
        }
    }
}
