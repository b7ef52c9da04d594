using System;

namespace Obtato.Drive.Client.Common.Async
{
    /// <summary>
    /// 進捗通知のイベント引数
    /// </summary>
    public class NotifyProgressEventArgs : EventArgs
    {
        /// <summary>進捗の内容</summary>
        public object State { get; private set; }

        public NotifyProgressEventArgs(object state)
        {
            State = state;
        }
    }

    /// <summary>
    /// バックグラウンド処理の終了通知のイベント引数
    /// </summary>
    public class BackgroundResultEventArgs : EventArgs
    {
        /// <summary>処理中に起きた例外(正常終了ならnull)</summary>
        public Exception Error { get; private set; }

        /// <summary>中断されたか</summary>
        public bool Cancelled => Error is BackgroundCancelledException;

        public BackgroundResultEventArgs(Exception error)
        {
            Error = error;
        }
    }

    /// <summary>
    /// 中断でき、進捗を通知するバックグラウンド処理の基底クラス
    /// </summary>
    public abstract class BackgroundWork : CommandBase
    {
        /// <summary>中断が要求されたか(処理側が確認して止まる)</summary>
        public bool IsCancellationPending { get; set; }

        /// <summary>進捗通知</summary>
        public event EventHandler<NotifyProgressEventArgs> NotifyProgress;

        /// <summary>
        /// 進捗を通知する
        /// </summary>
        protected void OnNotifyProgress(object state)
        {
            NotifyProgress?.Invoke(this, new NotifyProgressEventArgs(state));
        }

        /// <summary>
        /// 中断が要求されていたらBackgroundCancelledExceptionを投げる
        /// </summary>
        protected void ThrowIfCancellationPending()
        {
            if (IsCancellationPending)
            {
                throw new BackgroundCancelledException();
            }
        }
    }
}
