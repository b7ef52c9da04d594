/*
 * Shows the login window and keeps it from being moved. Once the native window exists, a message
 * hook intercepts system commands: it always swallows move requests, and it swallows restore
 * requests while the window is maximized.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View {
    /// <summary>
    /// LoginDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class LoginDialog : Window {
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_MOVE = 0xF010;
        private const int SC_RESTORE = 0xF120;
        public LoginDialog() {
            InitializeComponent();

            // The hook must wait for SourceInitialized because the window handle does not exist
            // yet inside the constructor.
            SourceInitialized += new EventHandler(LoginDialog_SourceInitialized);
        }
        /// <summary>
        /// ダイアログ起動後のイベント
        /// </summary>
        private void LoginDialog_SourceInitialized(object sender, EventArgs e) {
            SetUnmovable();
        }
        /// <summary>
        /// 左クリック押下時のイベント
        /// </summary>
        private void WindowMouseLeftButtonDown(object sender,MouseButtonEventArgs e) {
        }

        /// <summary>
        /// ダイアログが移動不能にするための内部的メソッド
        /// </summary>
        private void SetUnmovable() {
            WindowInteropHelper wih = new WindowInteropHelper(this);
            HwndSource hwndSource = HwndSource.FromHwnd(wih.Handle);
            hwndSource.AddHook(new HwndSourceHook(WndProc));
        }
        /// <summary>
        /// 処理確認の内部的メソッド
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            if (msg == WM_SYSCOMMAND) {
                // Windows uses the low four bits of wParam internally, so they are masked off; for
                // example, 0xF012 & 0xFFF0 gives 0xF010, which matches SC_MOVE.
                int command = 0xFFF0 & wParam.ToInt32();

                // 移動と最大化からの復元の抑止
                if (command == SC_MOVE) {
                    handled = true;
                }

                else if (command == SC_RESTORE && this.WindowState == System.Windows.WindowState.Maximized) {
                    handled = true;
                }
            }

            return IntPtr.Zero;
        }
    }
}
