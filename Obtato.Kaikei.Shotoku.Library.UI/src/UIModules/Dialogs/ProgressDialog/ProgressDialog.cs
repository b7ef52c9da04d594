/*
 * Shows one progress window on its own STA thread, shared by all ProgressDialog instances through
 * static fields: the window (_impl), the count of live instances and the count of live Suppresser
 * objects. Show on the instance with id 1 starts the thread, creates the window there and reveals
 * it from a 200 ms timer once no Suppresser is alive. Close and Dispose each lower the live count,
 * and the last of them closes the window and stops its Dispatcher. A Suppresser hides the window
 * while it lives, and the window is shown again when the last Suppresser is disposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog
{
    /// <summary>
    /// プログレス表示用ダイアログ。
    /// </summary>
    /// <remarks>
    /// てきとーに実装。利用する側でダイアログの表示と終了を揃える。
    /// </remarks>
    public class ProgressDialog
        : IProgressDialog
        , IDisposable
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly log4net.ILog log = Logger.Logger.GetLogger();

        /// <summary>
        /// ProgressDialogを開いているインスタンス数
        /// </summary>
        private static int _instanceCount = 0;

        /// <summary>
        /// ProgressDialogの表示を抑止しているインスタンス数
        /// </summary>
        private static int _suppressCount = 0;

        /// <summary>
        /// ProgressDialogImplのインスタンス
        /// </summary>
        /// <remarks>
        /// _suppressCountに関係なくnullならProgressDialogは表示されていないすなわち
        /// _implがnullならばProgressDialogを表示する
        /// </remarks>
        private static IWindow _impl = null;
        /// <summary>
        /// Returns the shared window. It is null before ShowImpl has created the window and after
        /// CloseImpl has cleared it.
        /// </summary>
        internal IWindow Impl { get { return _impl; } }

        /// <summary>
        /// インスタンスの識別番号
        /// </summary>
        private readonly int _objectId;

        /// <summary>
        /// 表示するウィンドウのタイプ
        /// </summary>
        private readonly Type _implType = typeof(ProgressDialogImpl);

        /// <summary>
        /// インスタンスをDisposeした場合 true
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressDialog()
        {
            // Ids come from the live count. With two live instances they get 1 and 2; after every
            // instance is disposed the count is back at 0, and the next instance again gets id 1.
            _objectId = Interlocked.Increment(ref _instanceCount);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="implType">表示するウィンドウのタイプ</param>
        internal ProgressDialog(Type implType)
            : this()
        {
            // ShowImpl builds this type with Activator.CreateInstance, so it needs a public
            // parameterless constructor and must implement IWindow.
            _implType = implType;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ProgressDialog()
        {
            Dispose(false);
        }

        /// <summary>
        /// 後始末を行います。
        /// </summary>
        /// <param name="disosing">true なら Dispose によって実行される場合</param>
        private void Dispose(bool disposing)
        {
            log.DebugFormat("Dispose(disposing={0})", disposing);
            // _disposed keeps a repeated Close or Dispose from lowering the shared count twice.
            if (!_disposed)
            {
                Interlocked.Decrement(ref _instanceCount);
                CloseImpl();
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// ProgressDialogImplのインスタンスを生成し、Show() する。
        /// </summary>
        /// <param name="locker">排他用ロック</param>
        private void ShowImpl(object locker)
        {
            // Runs on the dialog thread. Setting _impl and pulsing inside the lock releases Show's
            // second wait only after the window object exists.
            lock (locker)
            {
                _impl = Activator.CreateInstance(_implType) as IWindow;
                Monitor.Pulse(locker);
            }
            _impl.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // 最前面に移動する
            _impl.Topmost = true;

            // 表示開始の十分な遅延を取るタイマーを確保する
            var timer = new DispatcherTimer(DispatcherPriority.Input)
            {
                Interval = new TimeSpan(0, 0, 0, 0, 200),
            };
            // Each tick runs on the dialog thread. While a Suppresser is alive the tick does
            // nothing and the timer keeps running, so the window appears on the first tick after
            // the suppress count returns to 0. With no Suppresser, it appears about 200 ms after
            // ShowImpl.
            timer.Tick += (sender, args) =>
            {
                log.Debug("timer ticked");

                if (0 == _suppressCount)
                {
                    // 表示を開始する
                    if (_impl != null)
                    {
                        log.Debug("showing window");
                        _impl.Show();
                        _impl.Activate();
                    }

                    timer.Stop();
                    log.Debug("timer stopped");
                }
            };
            timer.Start();
            log.Debug("timer started");
        }

        /// <summary>
        /// ProgressDialogImplのインスタンスを消去する。
        /// </summary>
        private void CloseImpl()
        {
            log.DebugFormat("_instanceCount={0}, _objectId={1}", _instanceCount, _objectId);
            // Only the last live instance closes the window. With two instances, disposing the
            // first leaves the count at 1 and nothing happens here.
            if (0 == _instanceCount && _impl != null)
            {
                // Invoke waits, so the window is closed and _impl cleared before Dispose returns.
                // InvokeShutdown ends Dispatcher.Run so the dialog thread exits, and the null
                // _impl lets a later Show build a new window.
                _impl.Dispatcher.Invoke(new Action(() =>
                {
                    _impl.Close();
                    log.Debug("window closed");
                    _impl.Dispatcher.InvokeShutdown();
                    _impl = null;
                }));
            }
        }

        /// <summary>
        /// ダイアログを表示します。
        /// </summary>
        /// <remarks>
        /// 自身が表示するスレッドを起動して、Dispatcherで表示します。
        /// 表示はしないが Dispose は可能。
        /// 表示している最中に表示不要と判断した場合も Dispose を呼ぶ。
        /// ウィンドウは抑止要求数が0であれば抑止されない。
        /// </remarks>
        public void Show()
        {
            log.DebugFormat("_instanceCount={0}, _objectId={1}", _instanceCount, _objectId);
            // Every other instance returns without doing anything, as does the id-1 instance while
            // a window exists.
            if (1 == _objectId && _impl == null)
            {
                Dispatcher dispatcher = null;
                var locker = new object();
                var thread = new Thread(() =>
                {
                    log.Debug("thread start");
                    lock (locker)
                    {
                        dispatcher = Dispatcher.CurrentDispatcher;
                        Monitor.Pulse(locker);
                    }
                    Dispatcher.Run();
                    log.Debug("thread exit");
                })
                {
                    IsBackground = true,
                };
                // WPF windows need an STA thread.
                thread.SetApartmentState(ApartmentState.STA);
                // The lock is held while the thread starts, so the thread's pulse cannot come
                // before Monitor.Wait releases the lock and it is not lost. The first wait returns
                // once dispatcher is set, and the second returns once ShowImpl has created _impl.
                lock (locker)
                {
                    thread.Start();
                    Monitor.Wait(locker);
                    dispatcher.BeginInvoke(new Action<object>(ShowImpl), locker);
                    Monitor.Wait(locker);
                }
            }
        }

        /// <summary>
        /// ダイアログを閉じます。
        /// </summary>
        public void Close()
        {
            Dispose(true);
        }

        /// <summary>
        /// 呼び出し元ウィンドウ
        /// </summary>
        public Window Owner { get; set; }

        /// <summary>
        /// インスタンスの後始末する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// 処理実行中を参照するオブジェクト
        /// </summary>
        /// <remarks>存在している間処理を抑止する</remarks>
        public sealed class Suppresser : IDisposable
        {
            /// <summary>
            /// 後始末を行いによってインスタンスの_suppressCountが始末されたらtrue
            /// </summary>
            private bool _disposed;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public Suppresser()
            {
                // Hides an existing window at once. If the window has not appeared yet, the timer
                // in ShowImpl holds it back until the count is 0 again.
                Interlocked.Increment(ref _suppressCount);
                if (_impl != null)
                {
                    log.Debug("Hidden");
                    _impl.Dispatcher.Invoke(new Action(() =>
                    {
                        _impl.Visibility = Visibility.Hidden;
                    }));
                }
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~Suppresser()
            {
                Dispose(false);
            }

            /// <summary>
            /// インスタンスの後始末する
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
            }

            /// <summary>
            /// 後始末を行います。
            /// </summary>
            /// <param name="disosing">true なら Dispose によって実行される場合</param>
            private void Dispose(bool disposing)
            {
                if (!_disposed)
                {
                    // Only the disposal that brings the count to 0 shows the window again. With
                    // two Suppressers alive, disposing one leaves the window hidden.
                    if (0 == Interlocked.Decrement(ref _suppressCount) && _impl != null)
                    {
                        log.Debug("Visible");
                        _impl.Dispatcher.Invoke(new Action(() =>
                        {
                            _impl.Visibility = Visibility.Visible;
                        }));
                    }
                    if (disposing)
                    {
                        GC.SuppressFinalize(this);
                    }
                    _disposed = true;
                }
            }
        }
    }
}
