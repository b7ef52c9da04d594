/*
 * The window that ProgressDialog creates and drives through IWindow. Its IWindow members forward
 * each call to the matching Window member, so the dialog code needs only the interface. It toggles
 * Topmost when it is initialised and brings the owner window forward when it closes.
 */
using System;
using System.Windows;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog
{
    /// <summary>
    /// ProgressDialog の実装
    /// </summary>
    internal partial class ProgressDialogImpl
        : Window
        , IWindow
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly log4net.ILog log = Logger.Logger.GetLogger();

        // implements IWindow
        bool IWindow.Activate() { return Activate(); }
        /// <summary>
        /// These explicit implementations are reachable only through IWindow, and each one calls
        /// the base Window member of the same name.
        /// </summary>
        void IWindow.Close() { Close(); }
        void IWindow.Show() { Show(); }
        System.Windows.Threading.Dispatcher IWindow.Dispatcher { get { return Dispatcher; } }
        bool IWindow.Topmost { get { return Topmost; } set { Topmost = value; } }
        Visibility IWindow.Visibility { get { return Visibility; } set { Visibility = value; } }
        WindowStartupLocation IWindow.WindowStartupLocation { get { return WindowStartupLocation; } set { WindowStartupLocation = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressDialogImpl()
        {
            InitializeComponent();
        }

        protected override void OnInitialized(EventArgs e)
        {
            // 最前面にしてから、最前面を戻して突然の最前面解除を抑止する
            // 呼び出し元にも最前面を指定すること

            // .NET 4.5ではif (Owner != null) Owner.Topmost = false; は不要。
            Topmost = true;
            // Topmost ends as false here. ShowImpl sets it to true again after construction.
            Topmost = false;

            base.OnInitialized(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // 呼び出し元ウィンドウを再活性化する
            // Topmostを戻すだけではバックグラウンドにならないので変形ウィンドウがバックグラウンド表示になる。
            if (Owner != null)
            {
                Topmost = false;
                try
                {
                    // Turning the owner's Topmost on and then off lifts the owner above other
                    // windows without leaving it topmost. An owner that can no longer be changed
                    // throws InvalidOperationException, which is only logged so that closing still
                    // completes.
                    Owner.Topmost = true;
                    Owner.Topmost = false;
                }
                catch(InvalidOperationException ex)
                {
                    // 呼び出し元ウィンドウが Dispose 済みだとこの例外が発生する。
                    log.Debug(ex.Message);
                }
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Window が閉じた時の処理です。
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
        }
    }
}
