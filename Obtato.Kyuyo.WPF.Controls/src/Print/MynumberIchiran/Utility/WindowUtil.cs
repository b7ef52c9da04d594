/*
 * Removes the minimize button from a WPF window by clearing the WS_MINIMIZEBOX bit in its Win32
 * window style. DisableMinimizeButton gets the native handle, reads the style, masks out that bit
 * and writes the result back. The read and write helpers choose between the 32-bit and
 * pointer-sized user32 functions from the process's pointer size.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    public static class WindowUtil
    {
        /// <summary>
        /// Index passed to the user32 calls to select the window's style value.
        /// </summary>
        private static readonly int GWL_STYLE = -16;
        private static readonly int WS_MINIMIZEBOX = 0x00020000;

        /// <summary>
        /// ウインドウの最小化ボタンを無効にします
        /// </summary>
        /// <param name="targetWindow">対象のウインドウ</param>
        public static void DisableMinimizeButton(Window targetWindow)
        {
            // Handle is zero until the native window exists, so the window must already be created
            // for this to take effect.
            var wih = new WindowInteropHelper(targetWindow);

            if (wih != null)
            {
                var href = new HandleRef(targetWindow, wih.Handle);

                // Only the one bit is cleared; for example, style 0x16CF0000 becomes 0x16CD0000.
                SetWindowStyle(GetWindowStyle(href) & ~WS_MINIMIZEBOX, href);
            }
        }

        /// <summary>
        /// ウインドウスタイルを設定します
        /// </summary>
        /// <param name="style">ウインドウスタイル</param>
        /// <param name="handle">ハンドル</param>
        private static void SetWindowStyle(int style, HandleRef handle)
        {
            // IntPtr.Size of 4 means a 32-bit process, where user32 exports only the non-Ptr
            // functions.
            if (IntPtr.Size == 4)
            {
                Win32APIMethods.SetWindowLong(handle, GWL_STYLE, style);
            }
            else
            {
                Win32APIMethods.SetWindowLongPtr(handle, GWL_STYLE, new IntPtr(style));
            }
        }

        /// <summary>
        /// ウインドウスタイルを取得します
        /// </summary>
        /// <param name="handle">ハンドル</param>
        /// <returns>ウインドウスタイル</returns>
        private static int GetWindowStyle(HandleRef handle)
        {
            if (IntPtr.Size == 4)
            {
                return Win32APIMethods.GetWindowLong(handle, GWL_STYLE);
            }
            else
            {
                // The pointer-sized result is narrowed back to the int the style is handled as.
                return Win32APIMethods.GetWindowLongPtr(handle, GWL_STYLE).ToInt32();
            }
        }

        /* Win32APIを呼び出すメソッド群 */
        private static class Win32APIMethods
        {
            /// <summary>
            /// Entry points are named explicitly; the Ptr variants are called only from 64-bit
            /// processes.
            /// </summary>
            [DllImport("user32", EntryPoint = "GetWindowLong")]
            public static extern int GetWindowLong(HandleRef window, int index);

            [DllImport("user32", EntryPoint = "SetWindowLong")]
            public static extern int SetWindowLong(HandleRef window, int index, int value);

            [DllImport("user32", EntryPoint = "GetWindowLongPtr")]
            public static extern IntPtr GetWindowLongPtr(HandleRef window, int index);

            [DllImport("user32", EntryPoint = "SetWindowLongPtr")]
            public static extern IntPtr SetWindowLongPtr(HandleRef window, int index, IntPtr value);
        }

    }
}
