/*
 * An entry point that does no work. Run blocks the calling thread until Shutdown is called and
 * then returns the exit code that Shutdown stored. Ready is raised about one second after Run
 * starts, and Exit is raised when Shutdown runs. Subclasses override Run to do something first and
 * then call base.Run to wait.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// 何も実行しないエントリポイントです。
    /// コンストラクタには任意のパラメータを設定できます。
    /// </summary>
    public class NullEntryPoint : IEntryPoint
    {
        /// <summary>
        /// NullEntryPointを生成します。
        /// </summary>
        /// <param name="args"></param>
        public NullEntryPoint(params object[] args)
        {
        }

        /// <summary>
        /// 終了コードを保持します。
        /// </summary>
        private int _exitCode;
        /// <summary>
        /// Monitor shared by Run and Shutdown. Monitor.Wait in Run releases it, so Shutdown can
        /// enter and pulse the waiting thread.
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// 初期化が完了したことを通知します。
        /// </summary>
        public event EventHandler<EventArgs> Ready;

        /// <summary>
        /// 終了要求が発生したことを通知します。
        /// </summary>
        public event EventHandler<EventArgs> Exit;

        /// <summary>
        /// 未処理の例外が発生した場合にメッセージを表示するかどうかを示します。
        /// </summary>
        public bool ShowUnhandledExceptionMessage { get; set; }

        /// <summary>
        /// 実行に先だって依存する親プロセスを設定します。
        /// このプロセスを終了するには、<see cref="Shutdown"/>を呼びます。
        /// </summary>
        public Process DependParent { get; set; }

        /// <summary>
        /// このプロセスを実行します。
        /// プロセスを停止するには、<see cref="Shutdown"/>を呼びます。
        /// </summary>
        /// <returns></returns>
        public virtual int Run()
        {
            lock (_lock)
            {
                ThreadPool.QueueUserWorkItem((param) =>
                {
                    // Ready is raised on a pool thread, outside the lock, so raising it never
                    // holds up Run on its way to Wait.
                    Thread.Sleep(1000);
                    //Run->Readyまたは、Run->Shutdown->Readyになる。
                    if (Ready != null) Ready(this, EventArgs.Empty);
                });

                // Wait releases _lock while blocked and takes it back before returning, so
                // _exitCode is read only after Shutdown has finished setting it.
                Monitor.Wait(_lock);

                return _exitCode;
            }
        }

        /// <summary>
        /// プロセスを停止します。
        /// </summary>
        public virtual void Shutdown(int exitCode)
        {
            lock (_lock)
            {
                _exitCode = exitCode;
                // Exit is raised while the lock is held, so its handlers finish before Run can
                // resume and return.
                if (Exit != null) Exit(this, EventArgs.Empty);
                Monitor.Pulse(_lock);
            }
        }
    }
}
