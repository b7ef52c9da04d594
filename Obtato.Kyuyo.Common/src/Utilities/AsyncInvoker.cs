/*
 * Runs blocking operations on thread-pool threads through delegate BeginInvoke and calls an
 * optional completion action afterwards. A shared semaphore lets at most four operations run their
 * work at once. Every started operation stays in _asyncResults, with its name as AsyncState, until
 * its callback finishes. This lets IsBusy and IsRunning ask whether any operation, or any with
 * given names, is still in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Obtato.Kyuyo.Common.Utilities
{
    public static class AsyncInvoker
    {
        private static readonly log4net.ILog log = Logger.Instance;
        private static Semaphore _sem = new Semaphore(maxThreads, maxThreads);

        private static List<IAsyncResult> _asyncResults = new List<IAsyncResult>();

        private const int maxThreads = 4;

        public static void Invoke(string operationName, Action blockingOperation, Action onCompleted)
        {
            Action operation = () =>
            {
                try
                {
                    // Waiting happens on the pool thread, so Invoke itself never blocks. The slot
                    // taken here is released only in the completion callback, after onCompleted
                    // has run.
                    _sem.WaitOne();
                    log.DebugFormat("BeginInvoke: operationName={0}, currentThreads={1}", operationName, CurrentThreads);
                    blockingOperation();
                }
                catch (ThreadAbortException)
                {
                    log.Debug("worker thread interrupted.");
                    // ResetAbort cancels the abort, so the thread goes on and the completion
                    // callback still runs.
                    Thread.ResetAbort();
                }
            };

            // Holding the lock across BeginInvoke and Add means the callback's Remove, which takes
            // the same lock, cannot run before the entry is added, even when the operation
            // finishes at once.
            lock (_asyncResults)
            {
                var asyncResult = operation.BeginInvoke(ar =>
                {
                    try
                    {
                        try
                        {
                            if (onCompleted != null)
                            {
                                log.DebugFormat("calling onCompleted: operationName={0}", operationName);
                                onCompleted();
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            log.Debug("callback thread interrupted.");
                            Thread.ResetAbort();
                        }
                        finally
                        {
                            // EndInvoke runs after onCompleted and rethrows any exception from
                            // blockingOperation, which is then logged.
                            operation.EndInvoke(ar);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                    finally
                    {
                        lock (_asyncResults)
                        {
                            _asyncResults.Remove(ar);
                        }
                        _sem.Release();
                        log.DebugFormat("EndInvoke: operationName={0}, currentThreads={1}", operationName, CurrentThreads);
                    }
                }, operationName);
                _asyncResults.Add(asyncResult);
            }
        }

        private static IAsyncResult[] SelectAsyncResults(params string[] operationNames)
        {
            lock (_asyncResults)
            {
                // An operation counts as running until its delegate returns, including while it
                // waits for a semaphore slot; once IsCompleted is set it is excluded even while
                // still in the list.
                var results = _asyncResults.Where(ar => !ar.IsCompleted);
                // Null or empty names are ignored. If only such names are given, the join matches
                // nothing and the result is empty.
                if (operationNames != null && operationNames.Length > 0)
                {
                    results = results.Join(
                        operationNames.Where(name => !string.IsNullOrEmpty(name)),
                        ar => (string)ar.AsyncState,
                        name => name,
                        (ar, name) => ar);
                }
                // ToArray evaluates the deferred query while the lock is still held.
                return results.ToArray();
            }
        }

        private static int CurrentThreads
        {
            get { return SelectAsyncResults().Length; }
        }

        /// <summary>
        /// 非同期処理がその処理を実行中かどうかをチェックします
        /// </summary>
        public static bool IsBusy
        {
            get { return IsRunning(); }
        }

        public static bool IsRunning(params string[] operationNames)
        {
            return SelectAsyncResults(operationNames).Any(ar => !ar.IsCompleted);
        }
    }
}
