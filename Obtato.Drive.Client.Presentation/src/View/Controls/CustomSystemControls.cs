/*
 * Removes the system menu from a WPF window, and optionally the minimize button, by clearing bits
 * in its native window style.
 */
using Obtato.Drive.Client.Presentation.ViewModel;
using System;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// ウィンドウのカスタムクラスです。
    /// </summary>
    internal class CustomSystemControls
    {
        /// <summary>
        /// システムメニュー有りウィンドウスタイル
        /// </summary>
        private const int GWL_STYLE = (-16);

        /// <summary>
        /// 最小化ボタンを無効化
        /// </summary>
        private const int WS_MINIMIZEBOX = 0x00020000;

        /// <summary>
        /// システムメニューを無効化
        /// </summary>
        private const int WS_SYSMENU = 0x00080000;

        /// <summary>
        /// システムメニューを無効化する。
        /// </summary>
        /// <param name="window">対象ウィンドウ</param>
        /// <param name="isDisableMinimizeBox">最小化ボタンを非表示にする場合は、true。</param>
        internal static void DisableSystemMenu(Window window, Boolean isDisableMinimizeBox = false)
        {
            // Handle is IntPtr.Zero until the native window exists, so call this from
            // SourceInitialized or later.
            IntPtr hWnd = new WindowInteropHelper(window).Handle; //ウィンドウハンドル
            int WindowStyle = NativeMethods.GetWindowLong(hWnd, GWL_STYLE);

            //最小化ボタン
            if (isDisableMinimizeBox)
            {
                WindowStyle &= ~WS_MINIMIZEBOX;
            }

            //システムメニュー
            WindowStyle &= ~WS_SYSMENU;
            
            // The cleared bits are written back over the style just read; all other style bits are
            // kept as they were.
            NativeMethods.SetWindowLong(hWnd, GWL_STYLE, WindowStyle);
        }
    }
}
