/*
 * Shows a progress window that the user can't close from the keyboard or the title bar. Once the
 * native handle exists, the WS_SYSMENU style bit is cleared, which removes the system menu and its
 * caption close button. On load, a message hook marks Alt+F4 as handled.
 */
using System;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows;
namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// ProgressView.xaml の相互作用ロジック
    /// </summary>
    public partial class ProgressView : Window
    {
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int VK_F4 = 115;

        public ProgressView()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(WndProc));
        }

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            // Read-modify-write keeps every other style bit intact.
            int val = NativeMethods.GetWindowLong(hWnd, GWL_STYLE);
            val = val & ~WS_SYSMENU;
            NativeMethods.SetWindowLong(hWnd, GWL_STYLE, val);
        }

        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSKEYDOWN)
            {
                // Alt+F4 arrives as WM_SYSKEYDOWN with VK_F4 in wParam. Marking it handled keeps
                // the default close from running, while other system keys pass through.
                if (wParam.ToInt32() == VK_F4)
                {
                    handled = true;
                }

            }

            return IntPtr.Zero;
        }

    static class NativeMethods
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int val);
    }
    }
}
