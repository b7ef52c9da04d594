/*
 * Sleeps for the given number of milliseconds on a thread-pool thread and then reports the preset
 * TimeoutResult and TimeoutFlag through the base callback, unless Cancel() on the cancel flag
 * returns true. It produces no result of its own: the RegistResult supplied at construction is
 * passed on unchanged.
 */
using System;
using System.Threading;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Procedures;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// タイムアウト用のタイマー
    /// </summary>
    internal class TimeoutTimer : RegistObtatoRegNo.AsyncWorker
    {
        public TimeoutTimer(int milliseconds, bool timeoutFlag, RegistResult timeoutResult, Action<RegistAndCheckCompletedEventArgs> callback)
            : base(callback)
        {
            Milliseconds = milliseconds;
            TimeoutFlag = timeoutFlag;
            TimeoutResult = timeoutResult;
        }

        protected int Milliseconds { get; private set; }
        private bool TimeoutFlag { get; set; }
        private RegistResult TimeoutResult { get; set; }

        public override void StartAsync(AsyncCancelFlag cancelFlag)
        {
            new Action(delegate { Thread.Sleep(Milliseconds); })
                .BeginInvoke(AsyncCallback, cancelFlag);
        }

        private void AsyncCallback(IAsyncResult ar)
        {
            // The flag's Cancel() answer is taken first, and true suppresses both the timeout
            // result and any exception report.
            bool canceled = ((AsyncCancelFlag)ar.AsyncState).Cancel();
            try
            {
                ((Action)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
                if (!canceled)
                {
                    Cacllback(new RegistAndCheckCompletedEventArgs(TimeoutResult, TimeoutFlag));
                }
            }
            catch (Exception ex)
            {
                if (!canceled)
                {
                    // A failure from EndInvoke is reported as event args that carry the exception
                    // instead of a RegistResult.
                    Cacllback(new RegistAndCheckCompletedEventArgs(ex));
                }
            }
        }
    }
}
