using System;
using System.Runtime.InteropServices;

namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// ウィンドウ取得時のコマンド定数 (GetWindow)
    /// </summary>
    public enum GetWindowCmd : uint
    {
        GW_HWNDFIRST = 0,
        GW_HWNDLAST = 1,
        GW_HWNDNEXT = 2,
        GW_HWNDPREV = 3,
        GW_OWNER = 4,
        GW_CHILD = 5,
        /// <summary>有効なポップアップウィンドウ</summary>
        GW_ENABLEDPOPUP = 6,
    }

    /// <summary>
    /// ウィンドウの取得・前面化とメッセージボックスの Windows API
    /// </summary>
    public static class WindowManagementNativeMathods
    {
        public enum MessageBoxButtons : uint
        {
            OK = 0x0,
            OKCancel = 0x1,
            YesNo = 0x4,
        }

        public enum MessageBoxIcon : uint
        {
            None = 0x0,
            Error = 0x10,
            Question = 0x20,
            Warning = 0x30,
            Information = 0x40,
        }

        public enum MessageBoxDefaultButton : uint
        {
            Button1 = 0x0,
            Button2 = 0x100,
        }

        public enum MessageBoxOptions : uint
        {
            AppModal = 0x0,
            SystemModal = 0x1000,
            TaskModal = 0x2000,
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, GetWindowCmd uCmd);

        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "MessageBoxW", CharSet = CharSet.Unicode)]
        private static extern int MessageBoxW(IntPtr hWnd, string text, string caption, uint type);

        /// <summary>メッセージボックスを表示し、押されたボタンの番号 (IDOK など) を返します。</summary>
        public static int MessageBox(IntPtr owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            return MessageBoxW(owner, text, caption, (uint)buttons | (uint)icon | (uint)defaultButton | (uint)options);
        }
    }
}
