/*
 * Hosts the WPF navigation control HanbaiNaviControl as a native child window of a parent handle
 * supplied by the caller, exposed through IHanbaiNavi. CreateControl must run first: it builds the
 * control and an HwndSource, hooks WndProc, and returns the child window handle. Later calls such
 * as CollapseImage, ShowImage, EnableUpdate and ChangeMenuKosei pass straight to the control.
 * WndProc and RefreshWindow share the timer and the _Redraw flag so the host window is repainted
 * after the navigation window paints.
 */
using System;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Runtime.InteropServices;     // Guid属性を使用するのに必要
using System.Security.Permissions;            // EnvironmentPermission属性を使用するのに必要
using Obtato.CommonApp.Navi;

namespace Obtato.Hanbai.Navi
{
    /// <summary>
    /// Fixes the GUID of this class, its identity when registered for COM. Changing it gives the
    /// class a new identity.
    /// </summary>
    [Guid("D9C202E7-98CA-4C04-951A-8040D6AD48E7")]
    public class HanbaiNavi : IHanbaiNavi, IDisposable
    {
        #region メンバー変数などの定義

        /// <summary>
        /// WinAPIより抜粋
        /// </summary>
        const int WS_CHILD = 1073741824;                //WS_CHILD
        /// <summary>
        /// WS_VISIBLE and WS_CHILD are combined with bitwise OR at window creation, so the
        /// navigation window is created as a visible child of the parent.
        /// </summary>
        const int WS_VISIBLE = 268435456;               //WS_Visible
        /// <summary>
        /// Delay in milliseconds before RefreshWindow repaints the host window and its children
        /// after the last WM_PAINT.
        /// </summary>
        const int REFRESHTIME = 100;
        const int WM_PAINT = 15;                        //WM_PAINT

        /// <summary>
        /// ナビゲーション部分のコントロールクラス
        /// </summary>
        HanbaiNaviControl _HanbaiNavi = null;

        /// <summary>
        /// ナビゲーション部分のウィンドウハンドルソースクラス
        /// </summary>
        HwndSource _hwndSource = null;

        /// <summary>
        /// 破棄したかどうかのフラグ
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// フォーム部分のウィンドウハンドル
        /// </summary>
        IntPtr _mainWnd = IntPtr.Zero;

        /// <summary>
        /// 再描画
        /// </summary>
        bool _Redraw = false;

        /// <summary>
        /// 再描画タイマ
        /// </summary>
        DispatcherTimer _refreshTimer = null;

        #endregion

        #region メソッド

        /// <summary>
        /// 破棄する
        /// </summary>
        public void Dispose()
        {
            // Passes true so the HwndSource is disposed as well; Dispose(false) only marks the
            // object as disposed.
            Dispose(true);
            // ファイナライザで解放されないように
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 破棄する
        /// </summary>
        /// <param name="disposing">falseでファイナライザから</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!this.disposed)     // まだ破棄されていなければ
            {
                // Expects CreateControl to have run, since _hwndSource is set only there.
                if (disposing)
                {
                    // マネージオブジェクトを破棄
                    _hwndSource.Dispose();
                }
                // アンマネージオブジェクトを破棄
                this.disposed = true;
            }
        }

        /// <summary>
        /// ナビコントロールを作成する
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <param name="activateGrade">アクティベーション状態</param>
        /// <param name="menuKosei">メニュー構成</param>
        /// <param name="isOpenData">データが開かれているかどうか</param>
        /// <param name="regkey">レジストリキー</param>
        /// <param name="mainWnd">ホストのウィンドウハンドル</param>
        /// <returns>作成したコントロールのウィンドウハンドル</returns>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public IntPtr CreateControl(IntPtr parent, ActivateGradeType activateGrade, MenuKosei menuKosei, bool isOpenData, string regkey, IntPtr mainWnd)
        {
            // The timer is created here but not started; WndProc starts it on WM_PAINT. A
            // DispatcherTimer built this way belongs to the current thread's dispatcher, so Tick
            // runs on this UI thread.
            this._refreshTimer = new DispatcherTimer();
            this._refreshTimer.Interval = TimeSpan.FromMilliseconds(REFRESHTIME);
            this._refreshTimer.Tick += RefreshWindow;
            // Kept so WndProc and RefreshWindow can repaint the host window, which is passed
            // separately from parent.
            _mainWnd = mainWnd;
            // ウィンドウスタイル設定
            HwndSourceParameters param = new HwndSourceParameters("HanbaiNavi");
            // 親ウィンドウ設定
            param.ParentWindow = parent;
            // 作成するウィンドウのスタイル
            param.WindowStyle = WS_VISIBLE | WS_CHILD;
            // セットナビコントロールインスタンス生成
            _HanbaiNavi = new HanbaiNaviControl(parent, activateGrade, menuKosei, isOpenData, regkey);
            // ハンドルソースオブジェクト生成
            _hwndSource = new HwndSource(param);
            // 自動サイズ調整
            _hwndSource.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;  //内部的にはSetWindowPost SWP_NOMOVE|SWP_NOZORDER|SWP_NOACTIVATE
            // ウィンドウメッセージハンドラ設定
            _hwndSource.AddHook(WndProc);
            // ビジュアル要素追加
            _hwndSource.RootVisual = _HanbaiNavi;
            //作成したコントロールのウィンドウハンドルを返却
            return _hwndSource.Handle;
        }

        /// <summary>
        /// サイズ変更時に呼び出し　BtnControl幅を変更する
        /// </summary>
        public void SizeChange()
        {
            // Does nothing until CreateControl has created the control.
            if (_HanbaiNavi != null)
            {
                _HanbaiNavi.SizeChange();
            }
        }

        /// <summary>
        /// メニューを非表示にする
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="controlName">コントロール名</param>
        /// <param name="collapsed">非表示にするかどうか</param>
        public void CollapseImage(string categoryName, string controlName, bool collapsed)
        {
            // Unlike SizeChange, this has no null check, so CreateControl must have run first. The
            // same holds for ShowImage, EnableUpdate and ChangeMenuKosei.
            _HanbaiNavi.CollapseImage(categoryName, controlName, collapsed);
        }

        /// <summary>
        /// メニュー表示非表示イメージ
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="controlname">コントロール名</param>
        /// <param name="visible">表示非表示</param>
        public void ShowImage(string categoryName, string controlname, bool visible)
        {
            _HanbaiNavi.ShowImage(categoryName, controlname, visible);
        }

        /// <summary>
        /// 非表示にしているボタンを表示させ、使用可能にさせる
        /// </summary>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="controlName">コントロール名</param>
        /// <param name="enable">実行可否の状態</param>
        public void EnableUpdate(string categoryName, string controlName, bool enable)
        {
            _HanbaiNavi.EnableUpdate(categoryName, controlName, enable);
        }

        /// <summary>
        /// メニュー構成を変更する
        /// </summary>
        /// <param name="menuKosei">メニュー構成</param>
        public void ChangeMenuKosei(MenuKosei menuKosei)
        {
            _HanbaiNavi.ChangeMenuKosei(menuKosei);
        }

        /// <summary>
        /// Sets Focusable before calling Focus, because WPF gives keyboard focus only to focusable
        /// elements. Does nothing before CreateControl.
        /// </summary>
        public void SetNaviFocus()
        {
            if (_HanbaiNavi != null)
            {
                _HanbaiNavi.Focusable = true;
                _HanbaiNavi.Focus();
            }
        }

        /// <summary>
        /// ウィンドウメッセージハンドラ
        /// </summary>
        /// <param name="hwnd">対象のウィンドウ</param>
        /// <param name="msg">送られてきたメッセージ</param>
        /// <param name="wParam">送られてきたメッセージのwParam</param>
        /// <param name="lParam">送られてきたメッセージのlParam</param>
        /// <param name="handled">メッセージが処理されたかどうか</param>
        /// <returns>メッセージの結果</returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Trace: a paint at 0 ms repaints the host window and starts the 100 ms timer. Another
            // paint at 50 ms stops and restarts the timer, so RefreshWindow runs at 150 ms. That
            // full repaint sets _Redraw, and the next paint clears the flag without restarting the
            // timer, which ends the cycle of paint, timer and repaint.
            if (msg == WM_PAINT)
            {
                // Stopping the timer first means a burst of paints pushes the full repaint back
                // rather than queueing one repaint per paint.
                if (this._refreshTimer.IsEnabled)
                {
                    this._refreshTimer.Stop();
                }
                if (!this._Redraw)
                {
                    // This immediate repaint of the host window omits RDW_AllChildren. Child
                    // windows are included only in the delayed repaint in RefreshWindow.
                    NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
                    this._refreshTimer.Start();
                }
                else
                {
                    this._Redraw = false;
                }
                // The navigation window itself is repainted on every WM_PAINT, whatever the flag
                // says.
                NativeMethods.RedrawWindow(_hwndSource.Handle, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_EraseNow);
            }

            // handled is never set, so WPF still processes every message, WM_PAINT included, after
            // this hook.
            return IntPtr.Zero;
        }

        /// <summary>
        /// 再描画処理
        /// </summary>
        /// <param name="sender">イベントを発生したもの</param>
        /// <param name="e">発生したイベント</param>
        private void RefreshWindow(object sender, EventArgs e)
        {
            // Stopped on the first tick, so the full repaint runs once per burst of paints.
            this._refreshTimer.Stop();
            NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase | NativeMethods.RDW.RDW_AllChildren | NativeMethods.RDW.RDW_EraseNow);
            // Tells WndProc that the next WM_PAINT follows this repaint, so it skips the host
            // repaint and does not restart the timer.
            this._Redraw = true;
        }

        #endregion
    }
}
