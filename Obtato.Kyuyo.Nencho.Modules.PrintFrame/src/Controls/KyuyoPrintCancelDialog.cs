/*
 * Shows a printing-in-progress window attached to the application's main window. Worker code can
 * update its two message lines through the window's dispatcher. A cancel click is reported to a
 * subscriber, or closes the window when there is none. The title and target constructor chains to
 * the default one, so ownership and placement are set before the message is filled in.
 */
using System;
using System.Windows;
using System.Diagnostics;
using System.Windows.Interop;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls {
    /// <summary>
    /// 印刷中を知らせるダイアログ
    /// </summary>
    /// <remarks>
    /// dispatchを利用
    /// shellのmainフレームのスレッドにUIを移動
    /// </remarks>
    public partial class KyuyoPrintCancelDialog : Window {

        /// <summary>
        /// Dialog result.
        /// </summary>
        public bool? Result { get; set; }

        public KyuyoPrintCancelDialog() {
            this.InitializeComponent();
            this.Title = "印刷";
            //アプリケーションのスレッドにUIを移動
            if (this.Owner == null) {
                // When there is no usable WPF main window, or the main window is itself one of
                // these dialogs, the owner is set through the process's native main window handle
                // instead, so CenterOwner still has a window to center on.
                if (Application.Current == null || Application.Current.MainWindow == null || Application.Current.MainWindow is KyuyoPrintCancelDialog) {
                    WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
                    windowInteropHelper.Owner = Process.GetCurrentProcess().MainWindowHandle;
                    this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                } else {
                    this.Owner = Application.Current.MainWindow;
                    this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
            }
        }
        /// <param name="title">タイトル</param>
        /// <param name="target">対象帳票</param>
        public KyuyoPrintCancelDialog(string title, string target)
            : this() {
            this.Title = title;
            this.MessageLine1.Content = target;
        }

        /// <summary>
        /// Represents a event handler that called when cancel button clicked.
        /// </summary>
        public event Action OnCancelClickHandler;

        /// <summary>
        /// Invoke method in the shell's thread
        /// </summary>
        /// <param name="act"></param>
        protected void InvokeMethod(Action act) {
            try {
                // Dispatcher.Invoke runs the action synchronously on the dialog's UI thread, so
                // calls from worker threads can reach the labels; exceptions from the action and
                // from the dispatch are both discarded.
                Dispatcher.Invoke(new Action(() => {
                    try { act(); } catch { }
                }), new object[0]
                );
            } catch {
            }
        }

        /// <summary>
        /// キャンセルボタンを押したときの処理
        /// Call back to notify main thread
        /// </summary>
        protected virtual void OnCancelClick(object sender, RoutedEventArgs e) {
            // With a subscriber the window stays open, and the subscriber decides when to stop
            // printing and close it.
            if (this.OnCancelClickHandler != null) {
                //中断要求をかける
                this.OnCancelClickHandler();
            } else {
                //認知しているスレッド内UIを閉じる
                this.Close();
            }
        }

        /// <summary>
        /// 表示メッセージを更新する
        /// </summary>
        public void UpdateStatus(string state1, string state2) {
            // A null argument leaves that message line unchanged, so callers can update one line
            // at a time.
            if (state1 != null) {
                InvokeMethod(new Action(() => this.MessageLine1.Content = state1));
            }
            if (state2 != null) {
                InvokeMethod(new Action(() => this.MessageLine2.Content = state2));
            }
        }
    }
}
