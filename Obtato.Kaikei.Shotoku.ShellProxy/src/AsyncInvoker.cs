/*
 * Runs blocking work on thread-pool threads through delegate BeginInvoke, allowing at most four of
 * these operations to run their work at once, and lets callers ask whether named operations are
 * still pending or wait until they finish. Invoke queues a wrapper that takes the shared semaphore
 * before running the work. A completion callback then runs onCompleted, collects the result, drops
 * the entry from the shared list and releases the semaphore. The query members read that list,
 * matching entries by the operation name stored as each call's async state.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    internal static class AsyncInvoker
    {
        private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        private const int maxThreads = 4;
        /// <summary>
        /// Taken inside the worker and released in the completion callback, so requests beyond four
        /// still hold a pool thread while they wait.
        /// </summary>
        private static Semaphore _sem = new Semaphore(maxThreads, maxThreads);
        /// <summary>
        /// Holds every call not yet finished by its callback, with the operation name as
        /// AsyncState; it is locked on itself wherever it is read or changed.
        /// </summary>
        private static List<IAsyncResult> _asyncResults = new List<IAsyncResult>();

        internal static void Invoke(string operationName, Action blockingOperation, Action onCompleted)
        {
            Action operation = () =>
            {
                try
                {
                    _sem.WaitOne();
                    log.DebugFormat("BeginInvoke: operationName={0}, currentThreads={1}",
                        operationName, CurrentThreads);
                    blockingOperation.Invoke();
                }
                catch (ThreadAbortException)
                {
                    log.Debug("worker thread interrupted.");
                    // Cancels the abort so the wrapper returns normally and the completion
                    // callback still runs and releases the semaphore.
                    Thread.ResetAbort();
                }
            };

            // Holding the lock across BeginInvoke and Add makes the callback's Remove wait until
            // the entry has been added, even if the operation finishes at once.
            lock (_asyncResults)
            {
                var asyncResult = operation.BeginInvoke(delegate(IAsyncResult ar)
                {
                    try
                    {
                        try
                        {
                            if (onCompleted != null)
                            {
                                log.DebugFormat("calling onCompleted: operationName={0}",
                                    operationName);
                                // Runs whether or not blockingOperation threw, because its
                                // exception only surfaces at EndInvoke below.
                                onCompleted.Invoke();
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            log.Debug("callback thread interrupted.");
                            Thread.ResetAbort();
                        }
                        finally
                        {
                            // Rethrows any exception from blockingOperation; the outer catch logs
                            // it instead of letting it escape the callback thread.
                            operation.EndInvoke(ar);
                        }
                    }
                    catch (Exception e)
                    {
                        log.Error(e);
                    }
                    finally
                    {
                        lock (_asyncResults)
                        {
                            _asyncResults.Remove(ar);
                        }
                        _sem.Release();
                        log.DebugFormat("EndInvoke: operationName={0}, currentThreads={1}",
                            operationName, CurrentThreads);
                    }
                }, operationName);
                _asyncResults.Add(asyncResult);
            }
        }

        private static IAsyncResult[] SelectAsyncResults(params string[] operationNames)
        {
            lock (_asyncResults)
            {
                var query = _asyncResults.Where(ar => !ar.IsCompleted);
                if (operationNames != null && operationNames.Length > 0)
                {
                    // Keeps only results whose name appears among the non-empty names given; for
                    // names ["a", ""] only operations named "a" remain, and if every name is null
                    // or empty the result is empty.
                    query = query.Join(
                        operationNames.Where(name => !string.IsNullOrEmpty(name)),
                        ar => (string)ar.AsyncState,
                        name => name,
                        (ar, name) => ar);
                }
                return query.ToArray();
            }
        }

        private static int CurrentThreads
        {
            // Counts pending entries, including operations still waiting on the semaphore.
            get { return SelectAsyncResults().Length; }
        }

        internal static bool IsBusy
        {
            get { return IsRunning(); }
        }

        internal static bool IsRunning(params string[] operationNames)
        {
            var ars = SelectAsyncResults(operationNames);
            // Checks IsCompleted again because calls can finish after the snapshot is taken.
            return ars.Any(ar => !ar.IsCompleted);
        }

        internal static void WaitForAllCompleted(bool doEvents)
        {
            // Passes a null array, which SelectAsyncResults treats as no name filter.
            WaitForCompleted(doEvents, null);
        }

        internal static void WaitForCompleted(bool doEvents, params string[] operationNames)
        {
            try
            {
                log.DebugFormat("enter: operationName={0}, doEvents={1}", operationNames, doEvents);
                // Polls every 25 ms; with doEvents the UI thread's message queue is pumped between
                // checks so forms stay responsive.
                for (; IsRunning(operationNames); )
                {
                    if (doEvents)
                        Application.DoEvents();

                    Thread.Sleep(25);
                }
            }
            finally
            {
                log.Debug("exit");
            }
        }
    }
}
