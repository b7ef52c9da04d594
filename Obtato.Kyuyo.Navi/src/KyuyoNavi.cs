using System;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Obtato.Kyuyo.Navi
{
    /// <summary>
    /// 給与計算ナビゲータ：ホストのウィンドウに KyuyoNaviControl を子ウィンドウとして載せる（IKyuyoNavi の実装）
    /// </summary>
    public class KyuyoNavi : IKyuyoNavi, IDisposable
    {
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WM_PAINT = 0x000F;
        /// <summary>ナビの描画からメインウィンドウ全体を再描画するまでの待ち時間（ミリ秒）</summary>
        private const int REFRESHTIME = 100;

        private KyuyoNaviControl _kyuyoNavi;
        private HwndSource _hwndSource;
        private IntPtr _mainWnd;
        private bool _redraw;
        private DispatcherTimer _refreshTimer;
        private bool _disposed;

        /// <summary>
        /// UserControlを生成し、その子ウィンドウのハンドルを返す
        /// </summary>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parent, int grade, int isOpenData, string regKey, IntPtr mainWnd)
        {
            _refreshTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(REFRESHTIME) };
            _refreshTimer.Tick += RefreshWindow;
            _mainWnd = mainWnd;

            var param = new HwndSourceParameters("KyuyoNavi")
            {
                ParentWindow = parent,
                WindowStyle = WS_VISIBLE | WS_CHILD
            };
            _kyuyoNavi = new KyuyoNaviControl(parent, grade, isOpenData, regKey);
            _hwndSource = new HwndSource(param) { SizeToContent = SizeToContent.WidthAndHeight };
            _hwndSource.AddHook(WndProc);
            _hwndSource.RootVisual = _kyuyoNavi;

            return _hwndSource.Handle;
        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void SizeChange()
        {
            _kyuyoNavi?.SizeChange();
        }

        public void SetNaviFocus()
        {
            if (_kyuyoNavi != null)
            {
                _kyuyoNavi.Focusable = true;
                _kyuyoNavi.Focus();
            }
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                if (_refreshTimer != null)
                {
                    _refreshTimer.Tick -= RefreshWindow;
                }
                _hwndSource?.Dispose();
            }
        }

        /// <summary>
        /// ナビが描画されたら、メインウィンドウを再描画し、少し後にメインウィンドウ全体を再描画する
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_PAINT)
            {
                _refreshTimer.Stop();
                if (!_redraw)
                {
                    NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
                    _refreshTimer.Start();
                }
                else
                {
                    _redraw = false;
                }
                NativeMethods.RedrawWindow(_hwndSource.Handle, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
            }
            return IntPtr.Zero;
        }

        private void RefreshWindow(object sender, EventArgs e)
        {
            _refreshTimer.Stop();
            NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_AllChildren | NativeMethods.RDW.RDW_EraseNow);
            _redraw = true;
        }
    }
}
