using System;
using System.Threading;
using System.Windows;
using System.Windows.Interop;

namespace Obtato.MessageCenter.Client.Center
{
    /// <summary>
    /// タスクトレイに常駐するプログラムのメイン画面を持ち、表示・前面化を受け持ちます。
    /// 画面の「閉じる」は隠すだけで、Dispose で本当に閉じます。
    /// 別プロセスからの表示依頼は名前付きイベント "Local\Obtato.MessageCenter.ShowWindow" で受けます。
    /// </summary>
    internal class TaskWindowManager<TWindow> : IDisposable where TWindow : Window, new()
    {
        /// <summary>表示依頼イベントの名前 (Host.SignalShowWindowEvent が開く名前)</summary>
        public const string ShowWindowEventName = "Local\\Obtato.MessageCenter.ShowWindow";

        private EventWaitHandle showWindowEvent;
        private Thread receiverThread;
        private volatile bool disposed;

        public TaskWindowManager(object dataContext)
        {
            this.Window = new TWindow();
            this.Window.DataContext = dataContext;
            this.Window.Closing += (s, e) =>
            {
                if (!this.disposed)
                {
                    e.Cancel = true;
                    this.Window.Hide();
                }
            };
            this.Window.Activated += (s, e) =>
            {
                var action = this.ActivatedAction;
                this.ActivatedAction = null;
                if (action != null)
                {
                    action();
                }
            };
        }

        /// <summary>メイン画面</summary>
        public TWindow Window { get; private set; }

        /// <summary>メイン画面のウィンドウハンドル</summary>
        public IntPtr WindowHandle
        {
            get { return new WindowInteropHelper(this.Window).Handle; }
        }

        /// <summary>メイン画面が表示されているか</summary>
        public bool IsVisible
        {
            get { return this.Window.IsVisible; }
        }

        /// <summary>前面化してよいかを問い合わせる処理 (null なら常に前面化する)</summary>
        public Func<bool> CanActivate { get; set; }

        /// <summary>次にメイン画面がアクティブになったとき一度だけ実行する処理</summary>
        public Action ActivatedAction { get; set; }

        /// <summary>
        /// メイン画面を表示し、最小化されていれば元に戻します。CanActivate が false のときは前面化しません。
        /// </summary>
        public void ShowWindow()
        {
            this.Window.ShowInTaskbar = true;
            this.Window.Show();
            if (this.Window.WindowState == WindowState.Minimized)
            {
                this.Window.WindowState = WindowState.Normal;
            }
            if (this.CanActivate == null || this.CanActivate())
            {
                this.Window.Activate();
            }
        }

        /// <summary>
        /// 別プロセスからの表示依頼の受付を始めます。依頼は UI スレッドで ShowWindow に渡します。
        /// </summary>
        public void InitializeShowWindowReceiver()
        {
            bool createdNew;
            this.showWindowEvent = new EventWaitHandle(false, EventResetMode.AutoReset, ShowWindowEventName, out createdNew);
            var dispatcher = this.Window.Dispatcher;
            this.receiverThread = new Thread(() =>
            {
                while (!this.disposed)
                {
                    if (this.showWindowEvent.WaitOne(500) && !this.disposed)
                    {
                        dispatcher.BeginInvoke(new Action(this.ShowWindow));
                    }
                }
            });
            this.receiverThread.IsBackground = true;
            this.receiverThread.Start();
        }

        public void Dispose()
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            if (this.receiverThread != null)
            {
                this.receiverThread.Join(1000);
            }
            if (this.showWindowEvent != null)
            {
                this.showWindowEvent.Close();
            }
            this.Window.Close();
        }
    }
}
