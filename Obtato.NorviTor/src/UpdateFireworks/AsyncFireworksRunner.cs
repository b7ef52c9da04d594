/*
 * Runs an ordered sequence of FireworksBase steps on a BackgroundWorker thread. One shared
 * FireworkContext is passed through each step's Fire, and Completed is raised from the worker's
 * completion callback with the resulting context. AsyncExecute starts a new worker for each run
 * and ignores the call while a previous run is still busy. CancelAsync flags both the worker and
 * every step, and the loop in Worker_DoWork stops after the current step once cancellation is
 * pending or the context reports it was aborted. The completion handler turns an exception thrown
 * by a step into an error-only context, then disposes the finished worker.
 */
using System;
using System.ComponentModel;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// 非同期インタフェースを提供します。
    /// </summary>
    public class AsyncFireworksRunner : IDisposable
    {
        /// <summary>
        /// 実体を補完するワーカーです。
        /// </summary>
        private BackgroundWorker Worker;

        /// <summary>
        /// 実行対象のシナリオです。
        /// </summary>
        private FireworksBase[] Fireworks;

        #region IDisposable Support

        /// <summary>
        /// Disposeが呼ばれたかどうか
        /// </summary>
        private bool disposedValue;

        #endregion

        /// <summary>
        /// 同期で起動したブロック内の処理を非同期で実行します。
        /// </summary>
        /// <param name="context">Fireworkの動作に必要なデータ。</param>
        /// <param name="fireworks">起動サービスの処理実体。</param>
        public void AsyncExecute(FireworkContext context, params FireworksBase[] fireworks)
        {
            // A second call while the worker is running is silently dropped, so the steps and
            // context of the running batch are not replaced mid-run.
            if (Worker != null && Worker.IsBusy)
            {
                return;
            }

            // Kept in a field because Worker_DoWork reads the steps from here rather than from the
            // worker argument, and CancelAsync uses it to cancel each step.
            Fireworks = fireworks;

            // A new worker is created for every run, because the completion handler disposes the
            // previous one.
            Worker = new BackgroundWorker();
            Worker.WorkerSupportsCancellation = true;
            Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            // The context travels as the DoWork argument and comes back as e.Result, so the same
            // instance reaches Completed.
            Worker.RunWorkerAsync(context);
        }

        /// <summary>
        /// 非同期アタッチメントの実行終了後に発生するイベントです。
        /// </summary>
        public event EventHandler<FireworkContext> Completed;

        /// <summary>
        /// 非同期のアタッチメントの実行をキャンセルします。
        /// </summary>
        public void CancelAsync()
        {
            if (Worker != null)
            {
                // This only sets CancellationPending. A step already inside Fire keeps running
                // until it checks its own IsCancelled flag, which is why each step is also
                // cancelled below.
                Worker.CancelAsync();
            }

            if (Fireworks != null)
            {
                foreach (var fireworks in Fireworks)
                {
                    fireworks.Cancel();
                }
            }
        }

        /// <summary>
        /// 非同期のアタッチメントの実行が終了した後に呼ばれます。
        /// </summary>
        /// <param name="e">
        /// オブジェクトに必要なデータ。
        /// </param>
        protected virtual void OnCompleted(FireworkContext e)
        {
            if (Completed != null)
            {
                Completed(this, e);
            }
        }

        /// <summary>
        /// 実処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行インスタンス。</param>
        /// <param name="e">イベント引数。</param>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            FireworkContext context = e.Argument as FireworkContext;
            foreach (var fireworks in Fireworks)
            {
                fireworks.Fire(context);

                // The check runs after each Fire, so the step in progress always finishes. An
                // aborted context, for example from SelfUpdateFireworks when the restraint
                // interval applies, skips every later step.
                if (Worker.CancellationPending || context.IsAborted)
                {
                    break;
                }
            }
            // The context is returned even after a break, so Completed receives whatever the
            // finished steps stored on it.
            e.Result = context;
        }

        /// <summary>
        /// ワーカー完了時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発行元。</param>
        /// <param name="e">処理完了イベント引数。</param>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // An exception from any step ends the run, and subscribers receive a context that
                // carries only the error, with no mode, client or product.
                if (e.Error != null)
                {
                    // エラー優先
                    OnCompleted(new FireworkContext(e.Error));
                    return;
                }

                // 中断処理
                var context = e.Result as FireworkContext;
                if (e.Cancelled)
                {
                    context.Abort();
                }

                OnCompleted(context);
            }
            finally
            {
                ((BackgroundWorker)sender).Dispose();
                // A Completed subscriber may already have started a new run through AsyncExecute,
                // which replaced Worker. This guard keeps that newer worker instead of clearing
                // it.
                if (Worker == sender)
                {
                    Worker = null;
                }
            }
        }

        #region IDisposable Support

        /// <summary>
        /// インスタンスを解放します。
        /// </summary>
        /// <param name="disposing">
        /// マネージドオブジェクトを解放するかどうか。
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Calls after the first do nothing.
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    if (Worker != null)
                    {
                        Worker.Dispose();
                    }
                }

                this.disposedValue = true;
            }
        }

        /// <summary>
        /// 管理されているリソースを開放する。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion // IDisposable Support
    }
}
