/*
 * Hosts the MNGuideWindow page as a native child window of a parent handle supplied by the caller,
 * and hooks that window's messages to coordinate painting and dragging. CreateControl must run
 * first: it builds the 100 ms refresh timer, the page and the HwndSource, installs WndProc and
 * returns the child handle. Each paint of the hosted window asks the main window to repaint and
 * arms the timer. The tick repaints the main window with its children and sets _Redraw, so the
 * paint that follows does not start another cycle. A hit test made while the left button is down
 * over the page's title area is forwarded as a caption drag.
 */
using System;
using System.Linq;
using Obtato.Kyuyo.WPF.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// マイナンバー案内画面
    /// </summary>
    [Guid("0051500C-68FD-40C5-8151-127D19B9F53E")]

    public class MNGuide : IMNGuide
    {
        private const int WS_CHILD = 0x40000000;   // attaches the window to the parent window
        private const int WS_VISIBLE = 0x10000000; // makes the window visible

        private const int REFRESHTIME = 100;

        private IntPtr _mainWnd;
        private IntPtr _parentWnd;

        private MNGuideWindow _mnGuide;
        private HwndSource _hwndSource;

        private bool disposed;
        /// <summary>
        /// True from a timer tick until the hosted window's next WM_PAINT, and while it is set that
        /// paint skips requesting another main-window redraw.
        /// </summary>
        private bool _Redraw;
        private DispatcherTimer _refreshTimer;

        //ウィンドウメッセージ：WM_PAINT
        const int WM_PAINT = 0x000F;
        const int WM_NCHITTEST    = 0x0084;
        const uint WM_NCLBUTTONDOWN = 0xA1;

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
        /// <param name="mainWnd">メイン画面のハンドル</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parent, int grade, IntPtr mainWnd)
        {
            // 表示リフレッシュタイマーを作成
            _refreshTimer = new DispatcherTimer();
            _refreshTimer.Interval = TimeSpan.FromMilliseconds(REFRESHTIME);
            _refreshTimer.Tick += new EventHandler(RefreshWindow);

            _mainWnd = mainWnd;
            _parentWnd = parent;

            // HwndSourceパラメータの作成
            HwndSourceParameters param = new HwndSourceParameters("MNGuide");
            param.ParentWindow = parent;
            param.WindowStyle = WS_VISIBLE | WS_CHILD;

            _mnGuide = new MNGuideWindow(parent, grade);

            _hwndSource = new HwndSource(param);
            _hwndSource.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

            // The hook never sets handled, so HwndSource still runs its own processing for every
            // message.
            _hwndSource.AddHook(WndProc);

            _hwndSource.RootVisual = _mnGuide;
            return _hwndSource.Handle;
        }


        /// <summary>
        /// サイズ変更
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public void SizeChange()
        {
            if (this._mnGuide != null)
            {
                // _mnGuide is null until CreateControl has run, so a call made before that does
                // nothing.
                this._mnGuide.SizeChange();
            }
        }

        public void SetFocus()
        {
            if (this._mnGuide != null)
            {
                // WPF refuses focus to an element that is not focusable, so Focusable is turned on
                // first.
                this._mnGuide.Focusable = true;
                this._mnGuide.Focus();
            }
        }

        /// <summary>
        /// ウィンドウメッセージをフックして処理
        /// </summary>
        private IntPtr WndProc(
            IntPtr hwnd, int msg,
            IntPtr wParam, IntPtr lParam,
            ref bool handled)
        {
            IntPtr HTCAPTION = new IntPtr(0x0002);
            switch (msg)
            {
                // A paint stops any pending tick and the normal branch starts the timer again, so
                // a burst of paints yields one tick 100 ms after the last of them.
                case WM_PAINT:

                    // Mainウィンドウの描画処理
                    if (_refreshTimer.IsEnabled) _refreshTimer.Stop();
                    
                    // Example: a normal paint finds _Redraw false, so it redraws the main window
                    // and starts the timer. 100 ms later RefreshWindow sets _Redraw, and the paint
                    // that follows clears it and starts nothing, which ends the cycle.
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
                // When the left button is down over the title strip, the message sends
                // WM_NCLBUTTONDOWN with HTCAPTION to the parent of the host window, so dragging the
                // title moves that outer window.
                case WM_NCHITTEST:
                    //マウスカーソルの座標を取得
                    Point ptMouse =
                       new Point((short)(lParam.ToInt64() & 0xFFFF), (short)((lParam.ToInt64() >> 16) & 0xFFFF));
                    //マウスカーソルの座標をコントロールのローカル座標に変換
                    Point ctrlptMouse = this._mnGuide.PointFromScreen(ptMouse);
                    //ヒットテスト(干渉判定)
                    bool exp = this._mnGuide.CaptionRect.Contains(ctrlptMouse) && Mouse.LeftButton == MouseButtonState.Pressed;
                    // The point tested above came from lParam's low and high 16-bit halves cast to
                    // short, so screen positions left of or above the primary monitor stay
                    // negative. For example, 0x00C8FFF6 gives x = -10 and y = 200.
                    if (exp)
                    {
                        // The message goes to the parent of _parentWnd, one level above the window
                        // this control was created under, and so that outer window is the one
                        // moved.
                        Win32Adapter.SendMessage(Win32Adapter.GetParent(_parentWnd), WM_NCLBUTTONDOWN, HTCAPTION, IntPtr.Zero);
                    }
                    break;
            }

            // Returning zero with handled left false leaves the message's real result to WPF's
            // normal processing.
            return IntPtr.Zero;
        }


        /// <summary>
        /// 画面の表示を更新するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void RefreshWindow(object sender, EventArgs e)
        {
            // Stopped first so that one tick triggers exactly one main-window redraw.
            this._refreshTimer.Stop();

            // Unlike the request made at paint time, this redraw includes the all-children flag,
            // and the _Redraw set next marks the following hosted paint as caused by it.
            Win32Adapter.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_AllChildren | Win32Adapter.RDW.RDW_EraseNow);

            _Redraw = true;
        }
    }
}
