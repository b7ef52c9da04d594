/*
 * Forwards e-Tax status queries and timestamp updates to an adapter resolved from the instance
 * container. QueryArray goes through the value-returning Execute override, which disposes and
 * re-resolves the adapter before calling it. UpdateTimeStamp goes through the void override, which
 * calls the current adapter and then replaces it. Each public call checks disposal first, and
 * Dispose releases the current adapter once.
 */
using System;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /*----------------------------------------------------------------------------*/
    /// <summary>
    /// e-Tax連携 ビジネスロジック
    /// </summary>
    /*----------------------------------------------------------------------------*/
    public class EtaxStatusLogic : DisposableBase, IEtaxStatusLogic
    {
        /// <summary>
        /// Replaced by a new instance on every QueryArray and UpdateTimeStamp call.
        /// </summary>
        IEtaxStatusAdapter adapter = null;
        IInstanceContainer container = null;

        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public EtaxStatusLogic(IInstanceContainer container) :
            base(container)
        {
            this.container = container;
            this.adapter = this.container.Resolve<IEtaxStatusAdapter>();
        }

        #region IEtaxStatusService メンバ

        public System.Int32[] QueryArray()
        {
            ThrowIfDisposed();
            // The array comes from a newly resolved adapter, because the reset runs before this
            // lambda.
            return Execute(() => adapter.QueryArray());
        }

        public void UpdateTimeStamp(System.Int32[] ary, System.Nullable<System.DateTime> lastTimeStamp)
        {
            ThrowIfDisposed();
            Execute(() =>
                {
                    // ary and lastTimeStamp are passed through as given, including a timestamp
                    // with no value. After the call, the adapter that did the update is disposed
                    // and replaced.
                    adapter.UpdateTimeStamp(ary, lastTimeStamp);
                });
        }

        #endregion // IEtaxStatusService メンバ

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (adapter != null)
                    {
                        adapter.Dispose();
                        adapter = null;
                    }
                }
                _disposed = true;
            }
        }

        /*----------------------------------------------------------------------*/
        /// <summary>
        /// アダプタアクション実行
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="action"></param>
        /// <returns></returns>
        /*----------------------------------------------------------------------*/
        protected override TResult Execute<TResult>(Func<TResult> action)
        {
            // The reset comes first so that the lambda, which reads the adapter field when it
            // runs, uses the replacement.
            ResetAdapter();
            return base.Execute(action);
        }

        private void ResetAdapter()
        {
            adapter.Dispose();
            container.ResetInstance(adapter);
            adapter = container.Resolve<IEtaxStatusAdapter>();
        }

        /*----------------------------------------------------------------------*/
        /// <summary>
        /// アダプタアクション実行
        /// </summary>
        /// <param name="action"></param>
        /*----------------------------------------------------------------------*/
        protected override void Execute(Action action)
        {
            // The reset runs only if the action returns normally.
            base.Execute(action);

            ResetAdapter();
        }
        #endregion
    }
}
