/*
 * Exposes e-Tax setting values as read/write properties plus one address lookup, each forwarding
 * to an adapter resolved from the instance container. Every accessor first calls ThrowIfDisposed
 * and then routes its adapter call through one of two Execute overrides. Those overrides swap the
 * adapter for a newly resolved one around each call: before a value-returning call, and after a
 * void call. The adapter field is therefore shared state that keeps being replaced, and the
 * lambdas read it only when they run, so they reach whichever instance is current at that moment.
 * Disposing releases the current adapter and marks the object disposed.
 */
using System;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /*----------------------------------------------------------------------------*/
    /// <summary>
    /// e-Tax設定 ビジネスロジック
    /// </summary>
    /*----------------------------------------------------------------------------*/
    public class EtaxSetteiLogic : DisposableBase, IEtaxSetteiLogic
    {
        /// <summary>
        /// ResetAdapter replaces this on every Execute call, so it refers to a different instance
        /// after each property access; Dispose sets it to null.
        /// </summary>
        IEtaxSetteiAdapter adapter = null;
        /// <summary>
        /// Kept so ResetAdapter can hand the old adapter back and resolve a new one; the same
        /// container is also passed to the base constructor.
        /// </summary>
        IInstanceContainer container = null;

        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public EtaxSetteiLogic(IInstanceContainer container) :
            base(container)
        {
            this.container = container;
            // A getter never reads this first instance, because Execute<TResult> replaces it
            // before the read; a setter called first writes to it.
            this.adapter = this.container.Resolve<IEtaxSetteiAdapter>();
        }

        #region IEtaxService メンバ

        public System.String addr
        {
            get
            {
                ThrowIfDisposed();
                // Execute<TResult> replaces the adapter before this lambda runs, so the value
                // comes from a freshly resolved instance, not from the one an earlier set wrote
                // to.
                return Execute(() => adapter.addr);
            }
            set
            {
                ThrowIfDisposed();
                // The write goes to the current adapter, which Execute(Action) then disposes and
                // replaces. This object keeps no copy of value, so a later get returns whatever
                // the replacement adapter reports.
                Execute(() => adapter.addr = value);
            }
        }

        public System.String furigana
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.furigana);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.furigana = value);
            }
        }

        public System.String jisAreaCode
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.jisAreaCode);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.jisAreaCode = value);
            }
        }

        public System.String kyokushoCode
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.kyokushoCode);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.kyokushoCode = value);
            }
        }

        public System.String name
        {
            get
            {
                ThrowIfDisposed();
                // The public name property maps to the adapter's TaxpayerName member, not to a
                // member called name.
                return Execute(() => adapter.TaxpayerName);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.TaxpayerName = value);
            }
        }

        public System.Int32 prefCode
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.prefCode);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.prefCode = value);
            }
        }

        public System.String softNM
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.softNM);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.softNM = value);
            }
        }

        public System.String telNo1
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.telNo1);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.telNo1 = value);
            }
        }

        public System.String telNo2
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.telNo2);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.telNo2 = value);
            }
        }

        public System.String telNo3
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.telNo3);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.telNo3 = value);
            }
        }

        public System.String userCode
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.userCode);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.userCode = value);
            }
        }

        public System.Int32 zeimushoCode
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.zeimushoCode);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.zeimushoCode = value);
            }
        }

        public System.String zipCode1
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.zipCode1);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.zipCode1 = value);
            }
        }

        public System.String zipCode2
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.zipCode2);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.zipCode2 = value);
            }
        }

        public System.String SearchJISAreaCode(System.String strAddress)
        {
            ThrowIfDisposed();
            // Goes through the value-returning path, so the lookup for strAddress runs on a newly
            // resolved adapter.
            return Execute(() => adapter.SearchJISAreaCode(strAddress));
        }

        #endregion // IEtaxService メンバ

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // The flag check makes a second Dispose call do nothing.
            if (!_disposed)
            {
                // The adapter is released only on the managed path; when disposing is false, only
                // the flag is set.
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
            // The reset comes before the read so that the lambda, which reads the adapter field
            // when invoked, sees the new instance. Reversing the order would make the read use the
            // instance left behind by the previous call.
            ResetAdapter();
            return base.Execute(action);
        }

        private void ResetAdapter()
        {
            // The old instance is disposed and then passed to the container's ResetInstance. Only
            // after that is the field reassigned to a newly resolved adapter.
            adapter.Dispose();
            container.ResetInstance(adapter);
            adapter = container.Resolve<IEtaxSetteiAdapter>();
        }

        /*----------------------------------------------------------------------*/
        /// <summary>
        /// アダプタアクション実行
        /// </summary>
        /// <param name="action"></param>
        /*----------------------------------------------------------------------*/
        protected override void Execute(Action action)
        {
            // Unlike the value-returning overload, the action runs on the adapter already in place
            // and the reset follows. Setters therefore write to the instance the preceding call
            // left behind.
            base.Execute(action);

            // If base.Execute throws, this line is not reached and the adapter is not replaced.
            ResetAdapter();
        }

        #endregion

        #region IEtaxSetteiLogic メンバ

        public int notifyShohiKanpu
        {
            get
            {
                ThrowIfDisposed();
                // These IEtaxSetteiLogic members follow the same pattern: reads run after a reset,
                // and writes run before one.
                return Execute(() => adapter.notifyShohiKanpu);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.notifyShohiKanpu = value);
            }
        }

        public int notifyShohiKasan
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.notifyShohiKasan);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.notifyShohiKasan = value);
            }
        }

        public int notifvelleVexKanpu
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.notifvelleVexKanpu);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.notifvelleVexKanpu = value);
            }
        }

        public int notifvelleVexYotei
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.notifvelleVexYotei);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.notifvelleVexYotei = value);
            }
        }

        public int notifvelleVexKasan
        {
            get
            {
                ThrowIfDisposed();
                return Execute(() => adapter.notifvelleVexKasan);
            }
            set
            {
                ThrowIfDisposed();
                Execute(() => adapter.notifvelleVexKasan = value);
            }
        }

        #endregion
    }
}
