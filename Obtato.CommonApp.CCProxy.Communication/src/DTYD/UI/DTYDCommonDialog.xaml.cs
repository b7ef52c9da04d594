/*
 * Hosts the common progress dialog window. The header drags the window, and Invoke lets other
 * threads run code on it synchronously. Once loaded, it publishes its native handle to the view
 * model; when unloaded, it detaches and disposes the Windows Forms progress host.
 */
using System;
using System.Windows.Resources;
using System.Windows.Interop;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI
{
    /// <summary>
    /// DTYDCommonDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class DTYDCommonDialog : System.Windows.Window
    {
        #region property
        /// <summary>
        /// 画像ストリーム
        /// </summary>
        public StreamResourceInfo sri;

        #endregion

        #region function
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DTYDCommonDialog()
        {
            this.InitializeComponent();

            // Pressing the left mouse button on the header element drags the whole window.
            header.MouseLeftButtonDown += (a, b) => { this.DragMove(); };

            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Runs the action on the window's UI thread and blocks until it finishes, so worker
        /// threads can change controls; the generic overload also hands back the action's result.
        /// </summary>
        public void Invoke(Action act)
        {
            this.Dispatcher.Invoke(act);
        }

        public T Invoke<T>(Func<T> act)
        {
            return this.Dispatcher.Invoke(act);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The native handle exists only after the window is created. Storing it in the view
            // model's Parent is what lets the manager's WaitDialogCreate stop polling. DataContext
            // must already be a DTYDCommonDialogViewModel or the cast throws.
            var window = new System.Windows.Interop.WindowInteropHelper(this);

            ((DTYDCommonDialogViewModel)DataContext).Parent = window.Handle;
        }
        /// <summary>
        /// Window Unloadedイベント
        /// WindowsFormsHostのデリゲート削除※メモリリーク防止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // The hosted child is cleared first, and only then is the host disposed.
            this.ProgressHost.Child = null;
            this.ProgressHost.Dispose();
        }

        #region イベントハンドラ

        /// <summary>
        /// FormのレンダリングのContentRenderedイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Window SourceInitializedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
    }
}
