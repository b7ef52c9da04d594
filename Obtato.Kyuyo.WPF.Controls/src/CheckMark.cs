/*
 * Hosts the CheckMarkControl check-mark image inside a native child window of a parent handle
 * supplied by the caller, and keeps the parent repainted around it. CreateControl must run first:
 * it creates the refresh timer, the control and the HwndSource, and returns the child window
 * handle. SetCheckState and Dispose use the fields that CreateControl sets. The parent is redrawn
 * with its children after the hosted content first renders, after each check-state change, and
 * once more when the timer first ticks.
 */
using System;
using Obtato.Kyuyo.WPF.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using System.Windows;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// チェックマーク画像ユーザーコントロール
    /// </summary>
    [Guid("4F2D0F98-3389-4A7E-A71C-A7316C500489")]

    public class CheckMark : ICheckMark
    {
        private const int WS_CHILD = 0x40000000;   // attaches the window to the parent window
        private const int WS_VISIBLE = 0x10000000; // makes the window visible

        /// <summary>
        /// Delay in milliseconds before the single timer-driven redraw of the parent.
        /// </summary>
        private const int REFRESHTIME = 300;

        private IntPtr _mainWnd;
        private IntPtr _parent;

        private CheckMarkControl _checkMark;
        private HwndSource _hwndSource;

        private bool disposed;
        private DispatcherTimer _refreshTimer;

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
        /// <param name="mainWnd">メイン画面のハンドル</param>
        /// <returns>チェックマークコントロールのhandle</returns>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parent, IntPtr mainWnd)
        {
            // 表示リフレッシュタイマーを作成
            _refreshTimer = new DispatcherTimer();
            // The tick handler stops the timer, and nothing else in this class starts it, so this
            // gives one redraw of the parent about 300 ms after CreateControl rather than a
            // repeating one.
            _refreshTimer.Interval = TimeSpan.FromMilliseconds(REFRESHTIME);
            _refreshTimer.Tick += new EventHandler(RefreshWindow);
            this._refreshTimer.Start();

            this._parent = parent;
            this._mainWnd = mainWnd;

            // HwndSourceパラメータの作成

            HwndSourceParameters param = new HwndSourceParameters("CheckMark");
            param.ParentWindow = parent;
            // The combined style 0x50000000 makes the HwndSource a visible child of parent instead
            // of a top-level window.
            param.WindowStyle = WS_VISIBLE | WS_CHILD;

            _checkMark = new CheckMarkControl();

            _hwndSource = new HwndSource(param);
            // Sizing the native window to its WPF content lets the check-mark image set the child
            // window's width and height.
            _hwndSource.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

            _hwndSource.RootVisual = _checkMark;
            // The handler passes the same redraw flags as RedrawWindow below, repainting the
            // parent once the check mark has rendered.
            _hwndSource.ContentRendered += new EventHandler(_hwndSource_ContentRendered);
            return _hwndSource.Handle;
        }
        
        void _hwndSource_ContentRendered(object sender, EventArgs e)
        {
            Win32Adapter.RedrawWindow(this._parent, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_AllChildren | Win32Adapter.RDW.RDW_EraseNow);
        }

        private void RedrawWindow()
        {
            Win32Adapter.RedrawWindow(this._parent, IntPtr.Zero, IntPtr.Zero, Win32Adapter.RDW.RDW_Invalidate | Win32Adapter.RDW.RDW_Erase | Win32Adapter.RDW.RDW_AllChildren | Win32Adapter.RDW.RDW_EraseNow);
        }

        /// <summary>
        /// チェックマーク画像のオン／オフ状態を設定する
        /// </summary>
        /// <param name="isChecked">True:オン False:オフ</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]

        public void SetCheckState(Boolean isChecked)
        {
            // This changes only the image visibility inside CheckMarkControl, and the parent
            // redraw that follows makes the change show around the hosted window.
            this._checkMark.IsChecked = isChecked;
            this.RedrawWindow();
        }

        /// <summary>
        /// 画面の表示を更新するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void RefreshWindow(object sender, EventArgs e)
        {
            // Stopping first means this handler runs once for each Start.
            this._refreshTimer.Stop();

            this.RedrawWindow();
        }
    }
}
