using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// このスレッドで次に開くメッセージボックスの「はい」「いいえ」ボタンの文言を差し替えます。
    /// Register で差し替えを始め、Unregister で元に戻します(同じスレッドで呼ぶこと)。
    /// </summary>
    public static class MessageBoxCustomizer
    {
        private const int WH_CBT = 5;
        private const int HCBT_ACTIVATE = 5;
        private const int IDYES = 6;
        private const int IDNO = 7;

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        private static IntPtr hook = IntPtr.Zero;

        // The delegate is kept in a field so it is not collected while the hook is set.
        private static HookProc hookProc;

        /// <summary>「はい」ボタンの文言(nullは既定のまま)</summary>
        public static string Yes { get; set; }

        /// <summary>「いいえ」ボタンの文言(nullは既定のまま)</summary>
        public static string No { get; set; }

        public static void Register()
        {
            if (hook != IntPtr.Zero)
            {
                return;
            }
            hookProc = HookCallback;
            hook = SetWindowsHookEx(WH_CBT, hookProc, IntPtr.Zero, GetCurrentThreadId());
        }

        public static void Unregister()
        {
            if (hook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hook);
                hook = IntPtr.Zero;
            }
            Yes = null;
            No = null;
        }

        private static IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode == HCBT_ACTIVATE)
            {
                if (Yes != null)
                {
                    SetDlgItemText(wParam, IDYES, Yes);
                }
                if (No != null)
                {
                    SetDlgItemText(wParam, IDNO, No);
                }
            }
            return CallNextHookEx(hook, nCode, wParam, lParam);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SetDlgItemText(IntPtr hDlg, int nIDDlgItem, string lpString);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();
    }
}
