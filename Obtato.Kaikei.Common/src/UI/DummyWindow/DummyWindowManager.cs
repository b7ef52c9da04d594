/*
 * Creates a hidden WPF window owned by a native parent handle and placed at the parent's centre,
 * so it can act as the owner of a dialog. The constructor builds, positions and shows the window
 * in one step. Callers read DummyWindowHandle while the window lives. Dispose brings the parent to
 * the foreground, closes the window and clears the reference.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using log4net;
using Obtato.Kaikei.Common.Utility;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Common.UI.DummyWindow
{
    /// <summary>
    /// ダミーWindowを管理する
    /// SaveAsFileDialogを親ウインドウ中央に表示するため、Left,Topを設定し、
    /// Opacity,Width,Heightを 0にして写らないようにしている。
    /// </summary>
    public class DummyWindowManager : IDisposable
    {
        private static readonly ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

        private IntPtr parent;

        /// <summary>
        /// Set by the first Dispose call, so later calls skip the cleanup.
        /// </summary>
        private bool disposed;

        #region プロパティ

        /// <summary>
        /// ダミーWindow
        /// </summary>
        public Window DummyWindow { get; private set; }

        /// <summary>
        /// ダミーWindow の IntPtr
        /// </summary>
        public IntPtr DummyWindowHandle
        {
            get
            {
                try
                {
                    return new WindowInteropHelper(DummyWindow).Handle;
                }
                catch (Exception)
                {
                    // After Dispose sets DummyWindow to null, the helper constructor throws, so
                    // the handle reads as IntPtr.Zero instead of raising an exception.
                    return IntPtr.Zero;
                }
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DummyWindowManager(IntPtr parent)
        {
            // 親ウインドウのIntPtrを取得
            this.parent = parent;

            // ダミーウインドウの生成
            DummyWindow = new Window();

            // ダミーウインドウの親となるウインドウのIntPtrを取得
            var windowHelper = new WindowInteropHelper(DummyWindow);
            // Makes the native parent the owner of this WPF window before it is shown.
            windowHelper.Owner = this.parent;

            Window win = DummyWindow;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // 親ウインドウの位置情報を取得
            User32.RECT pos = new User32.RECT();
            // The return value is not checked, so if the call fails pos stays all zeros and the
            // window is placed at 0,0.
            User32.GetWindowRect(parent, ref pos);

            // 親ウインドウの中心位置を算出
            int x = (pos.right + pos.left) / 2;
            // Example: a parent at left 100, right 900, top 50, bottom 650 gives x 500 and y 350.
            // Because the size is zero, the window's corner sits on that point.
            int y = (pos.bottom + pos.top) / 2;

            // 以下、ダミーウインドウの設定
            DummyWindow.BeginInit();

            // 親ウインドウの中央に表示するよう指定
            DummyWindow.Left = x;
            DummyWindow.Top = y;

            DummyWindow.WindowStyle = WindowStyle.None; // タイトルバーを表示しない
            DummyWindow.ResizeMode = ResizeMode.NoResize; // リサイズ禁止
            // WPF allows transparency only when WindowStyle is None, so the style line above has
            // to stay before this one, and both have to be set before Show.
            DummyWindow.AllowsTransparency = true; //透明を許可
            DummyWindow.Opacity = 0; // ダミーウインドウは半透明 0 にして描画しない
            DummyWindow.Width = 0; // ダミーウインドウ幅 0 にして描画しない
            DummyWindow.Height = 0; // ダミーウインドウ高さ 0 にして描画しない
            DummyWindow.ShowInTaskbar = false; // タスクバーに表示しない
            DummyWindow.Show(); // ウインドウを表示する

            DummyWindow.EndInit();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DummyWindowManager()
        {
            // The finalizer passes false, so it only marks the object disposed and never touches
            // the window.
            Dispose(false);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// リソースを解放します
        /// </summary>
        /// <param name="disposing">マネージリソースも解放するかどうか</param>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (DummyWindow != null)
                    {
                        // ダミーウインドウを閉じてから parentをアクティブにする
                        User32.SetForegroundWindow(parent);
                        DummyWindow.Close();

                        // ダミーウインドウのリソース解放する
                        DummyWindow = null;
                    }
                }

                disposed = true;
            }
            // ファイナライザを抑止する
            GC.SuppressFinalize(this);
        }
    }
}
