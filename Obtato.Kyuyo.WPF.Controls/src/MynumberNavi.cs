/*
 * Hosts the MNNaviWindow page as a native child window of a parent handle supplied by the caller,
 * and keeps the main window's painting in step with it. CreateControl must run first: it creates
 * the 100 ms timer, the page and the HwndSource, hooks WndProc and returns the child handle.
 * SizeChange and SetNaviFocus do nothing before that. A paint of the hosted window requests a
 * main-window redraw and arms the timer. When the timer fires, the main window is redrawn with its
 * children, and _Redraw marks the next hosted paint as caused by that redraw, which ends the cycle
 * there.
 */
using System;
using Obtato.Kyuyo.WPF.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// マイナンバーナビユーザーコントロール
    /// </summary>
    [Guid("D75EDD25-B20E-4455-AE10-665C3F8EBC88")]

    public class MynumberNavi : IMynumberNavi
    {
        private const int WS_CHILD = 0x40000000;   // attaches the window to the parent window
        private const int WS_VISIBLE = 0x10000000; // makes the window visible

        /// <summary>
        /// Delay in milliseconds between the last hosted paint and the full main-window redraw.
        /// </summary>
        private const int REFRESHTIME = 100;

        private IntPtr _mainWnd;

        private MNNaviWindow _kyuyoNavi;
        private HwndSource _hwndSource;

        private bool disposed;
        /// <summary>
        /// Within this class it is set only by RefreshWindow and cleared by the next WM_PAINT,
        /// which keeps a repaint caused by the timer from restarting the timer.
        /// </summary>
        private bool _Redraw;
        private DispatcherTimer _refreshTimer;

        //ウィンドウメッセージ：WM_PAINT
        const int WM_PAINT = 0x000F;

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this._hwndSource.Dispose();
                }
            }
        }

        /// <summary>
        /// ユーザーコントロールを表示する
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="grade">エディション(1:簡単版 2:プロフェッショナル版)</param>
        /// <param name="mainWnd">メイン画面（１個目）のハンドル</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parent, int grade, IntPtr mainWnd)
        {
            // 表示リフレッシュタイマーを作成
            _refreshTimer = new DispatcherTimer();
            _refreshTimer.Interval = TimeSpan.FromMilliseconds(REFRESHTIME);
            _refreshTimer.Tick += new EventHandler(RefreshWindow);

            // Only the main handle is kept here, while parent goes to MNNaviWindow and becomes the
            // HwndSource parent.
            _mainWnd = mainWnd;

            // HwndSourceパラメータの作成
            HwndSourceParameters param = new HwndSourceParameters("MynumberNavi");
            param.ParentWindow = parent;
            param.WindowStyle = WS_VISIBLE | WS_CHILD;

            _kyuyoNavi = new MNNaviWindow(parent, grade);

            _hwndSource = new HwndSource(param);
            _hwndSource.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

            // The hook never sets handled, so HwndSource still processes each message itself.
            _hwndSource.AddHook(WndProc);

            _hwndSource.RootVisual = _kyuyoNavi;

            return _hwndSource.Handle;
        }

        /// <summary>
        /// サイズ変更
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public void SizeChange()
        {
            if (this._kyuyoNavi != null)
            {
                this._kyuyoNavi.SizeChange();
            }
        }
        
        public void SetNaviFocus()
        {
            if (this._kyuyoNavi != null)
            {
                this._kyuyoNavi.Focusable = true;
                // WPF refuses focus to an element that is not focusable, so Focusable is switched
                // on first.
                this._kyuyoNavi.Focus();
            }
        }


        /// <summary>
        /// ウィンドウメッセージをフックして処理
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg,
            IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                // Each paint stops a pending tick and may restart it, so paints arriving within
                // 100 ms of each other lead to a single tick after the last one.
                case WM_PAINT:

                    // Mainウィンドウの描画処理
                    if (_refreshTimer.IsEnabled) _refreshTimer.Stop();

                    // Example: a first paint finds the flag false, so it redraws the main window
                    // and starts the timer. The tick sets the flag, and the next paint clears it
                    // without starting the timer. The hosted window is redrawn on every paint in
                    // either case.
                    if (!_Redraw)
                    {
                        // SUB画面再描画リクエスト
                        Win32Adapter.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_EraseNow);
                        // SUB画面再描画――MAIN画面再描画リクエストのメッセージ処理中は「画面再描画リクエスト」やらない。
                        // そのために_Redrawの判定が入る。
                        _refreshTimer.Start();
                    }
                    else _Redraw = false;

                    // 自画面の再描画（背景画像を書くので必要）
                    Win32Adapter.RedrawWindow(_hwndSource.Handle, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_EraseNow);

                    break;
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// 画面の表示を更新するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void RefreshWindow(object sender, EventArgs e)
        {
            // Stopped first so that each Start produces a single tick.
            this._refreshTimer.Stop();

            // This redraw adds the all-children flag that the request made at paint time leaves
            // out.
            Win32Adapter.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_AllChildren | Win32Adapter.RDW.RDW_EraseNow);

            _Redraw = true;
        }
    }
}
