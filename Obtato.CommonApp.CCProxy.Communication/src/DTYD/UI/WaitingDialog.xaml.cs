/*
 * Window shown while work is in progress. The header drags it, its title comes from
 * StaticString.Dialog_Caption, it stays out of the taskbar, and worker threads can run code on it
 * synchronously through Invoke. Once loaded, it stores its native handle in the WaitingViewModel
 * DataContext. When its progress host loads, it decodes the embedded loading GIF into the Windows
 * Forms picture. When unloaded, it clears and disposes that host.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Obtato.CommonApp.CCProxy.Communication.DTYD.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI
{
    /// <summary>
    /// WaitingDialog.xaml の相互作用ロジック
    /// 処理中ダイアログ。
    /// </summary>
    public partial class WaitingDialog : System.Windows.Window
    {
        #region property
        #endregion

        #region function
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitingDialog()
        {
            this.InitializeComponent();
            
            // Left-button presses on the header element drag the window.
            header.MouseLeftButtonDown += (a, b) => { this.DragMove();};

            this.Title = StaticString.Dialog_Caption;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Blocks the caller until the action has run on the window's UI thread; the generic
        /// overload also returns the action's result.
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
            // The native handle exists only after loading; DataContext must be a WaitingViewModel
            // or the cast throws.
            var window = new System.Windows.Interop.WindowInteropHelper(this);

            ((WaitingViewModel)DataContext).Parent = window.Handle;
        }

        /// <summary>
        /// Window Unloadedイベント
        /// WindowsFormsHostのデリゲート削除※メモリリーク防止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // The hosted child is cleared first, and the host is disposed after that.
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
        /// プログレスバー作成
        /// WindowFormsの処理でUIthreadのLoad後に切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressHost_Loaded(object sender, RoutedEventArgs e)
        {
            //プログレスバーを画像で再現
            this.ProgressChild.Image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(Application.GetResourceStream(new Uri(@"/Obtato.CommonApp.CCProxy.Communication;component/DTYD/Resources/main-page-loading.gif", UriKind.Relative)).Stream);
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
