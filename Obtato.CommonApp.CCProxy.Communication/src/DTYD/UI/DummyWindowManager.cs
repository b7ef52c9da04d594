/*
 * Creates an invisible, zero-sized, borderless WPF window owned by a given native handle, so a WPF
 * dialog can take it as owner and be tied to that handle. Handle is the helper's native handle, or
 * the parent handle itself when creation failed. Disposing a successfully built helper closes it
 * and resets Handle to zero.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI
{
    /// <summary>
    /// ダミーウィンドウ
    /// </summary>
    public sealed class DummyWindowManager : IDisposable
    {
        /// <summary>
        /// ダミーウィンドウのハンドル
        /// </summary>
        public IntPtr Handle { get { return this.hWnd; } }

        /// <summary>ダミーウィンドウの親ウィンドウハンドル</summary>
        private IntPtr hParentWnd;
        /// <summary>ダミーウィンドウのハンドル</summary>
        private IntPtr hWnd;
        /// <summary>ダミーウィンドウ</summary>
        private Window dummyWnd;

        public DummyWindowManager(IntPtr parent)
        {
            this.CreateWindow(parent);
        }

        /// <summary>
        /// The finalizer runs the same cleanup as Dispose.
        /// </summary>
        ~DummyWindowManager()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.CloseWindow();
        }

        /// <summary>
        /// ダミーウィンドウを作成する
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <returns>生成結果 (true:成功 / false:失敗)</returns>
        private bool CreateWindow(IntPtr parent)
        {
            try
            {
                this.hParentWnd = parent;

                this.dummyWnd = new Window();
                WindowInteropHelper hlp = new WindowInteropHelper(this.dummyWnd);
                // Owner is set through the interop helper because the parent is a native handle
                // rather than a WPF Window.
                hlp.Owner = this.hParentWnd;

                this.dummyWnd.BeginInit();
                this.dummyWnd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // WPF requires WindowStyle.None whenever AllowsTransparency is true; with opacity,
                // width and height all zero, the helper never becomes visible.
                this.dummyWnd.WindowStyle = WindowStyle.None;
                this.dummyWnd.ResizeMode = ResizeMode.NoResize;
                this.dummyWnd.AllowsTransparency = true;
                this.dummyWnd.Opacity = 0;
                this.dummyWnd.Width = 0;
                this.dummyWnd.Height = 0;
                this.dummyWnd.ShowInTaskbar = false;
                this.dummyWnd.EndInit();
                // The window has to be shown before a native handle exists to be read below.
                this.dummyWnd.Show();

                this.hWnd = new WindowInteropHelper(this.dummyWnd).Handle;
                return true;
            }
            catch
            {
                // On any failure the partly built window is closed and the parent handle becomes
                // Handle, so the caller can still set an owner.
                this.CloseWindow();
                this.hWnd = parent;
                return false;
            }
        }

        /// <summary>
        /// ダミーウィンドウを開放する
        /// </summary>
        private void CloseWindow()
        {
            try
            {
                // Once the window has been released, repeat calls do nothing; errors from closing
                // are ignored.
                if (this.dummyWnd != null)
                {
                    this.dummyWnd.Close();
                    this.dummyWnd = null;
                    this.hWnd = IntPtr.Zero;
                }
            }
            catch
            {
            }
        }
    }
}
