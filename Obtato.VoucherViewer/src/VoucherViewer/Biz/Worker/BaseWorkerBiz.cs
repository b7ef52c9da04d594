/*
 * Runs FunctionExecute repeatedly on a BackgroundWorker started by Execute, pausing 100 ms between
 * passes until IsBreakLoopProcess is set. After every pass, including one that threw, the worker
 * state is reset: IsProcessingDealingId reports false and any forced suspension is cleared.
 * Subclasses override FunctionExecute and set IsProcessing and TargetDealingId while they work.
 */
using System;
using System.ComponentModel;
using Obtato.VoucherViewer.Log;

namespace Obtato.VoucherViewer.Biz.Worker
{
    public class BaseWorkerBiz : IDisposable
    {
        #region プロパティ
        /// <summary>
        /// Function名称
        /// </summary>
        public string FunctionName { get; protected set; }

        /// <summary>
        /// 現在処理実行中の取引ID
        /// </summary>
        public Guid TargetDealingId { get; protected set; }

        /// <summary>
        /// 処理中か
        /// </summary>
        public bool IsProcessing { get; protected set; }

        /// <summary>
        /// 強制中断フラグ
        /// </summary>
        public bool IsForcedSuspension { get; set; }

        /// <summary>
        /// ループ処理中断フラグ
        /// </summary>
        public bool IsBreakLoopProcess { get; set; }
        #endregion

        #region メンバ変数
        private readonly int WAIT_INTERVAL = 100; // 100ms待機

        private BackgroundWorker _worker;
        private bool disposedValue;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseWorkerBiz()
        {
            // This constructor leaves FunctionName null.
            IsBreakLoopProcess = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseWorkerBiz(string functionName)
        {
            FunctionName = functionName;
            TargetDealingId = Guid.Empty;
            IsProcessing = false;
            IsForcedSuspension = false;
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// DealingIdが処理中かどうか
        /// </summary>
        /// <param name="dealingId">確認する取引ID</param>
        /// <returns>処理中かどうか</returns>
        public bool IsProcessingDealingId(Guid dealingId)
        {
            // True only while a pass is working on exactly this dealing. Callers poll it in short
            // sleeps to wait for a dealing to finish.
            return IsProcessing && TargetDealingId == dealingId;
        }

        /// <summary>
        /// 処理実行
        /// </summary>
        public void Execute()
        {
            // Each call creates and starts a new BackgroundWorker and loop, replacing the stored
            // reference to any previous one.
            _worker = new BackgroundWorker();
            _worker.DoWork += (sender, e) =>
            {
                LoopProcess();
            };

            _worker.RunWorkerAsync();
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// ループ処理の実行
        /// </summary>
        private void LoopProcess()
        {
            while (true)
            {
                try
                {
                    FunctionExecute();
                }
                catch (Exception e)
                {
                    // Exceptions are logged, and the loop continues with its next pass.
                    Logger.Instance.Error($"{FunctionName}処理中にエラーが発生しました。", e);
                }
                finally
                {
                    // Clearing the suspension here is what lets the next pass pick up a priority
                    // dealing.
                    IsProcessing = false;
                    TargetDealingId = Guid.Empty;
                    IsForcedSuspension = false;
                }

                if (IsBreakLoopProcess)
                {
                    break;
                }

                System.Threading.Thread.Sleep(WAIT_INTERVAL);
            }
        }

        /// <summary>
        /// 関数実行
        /// </summary>
        protected virtual void FunctionExecute()
        {
        }

        #endregion

        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
            if (disposedValue)
                return;

            // Only the BackgroundWorker is disposed. The loop itself ends only through
            // IsBreakLoopProcess.
            if (disposing
             && _worker != null)
            {
                _worker.Dispose();
            }

            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
