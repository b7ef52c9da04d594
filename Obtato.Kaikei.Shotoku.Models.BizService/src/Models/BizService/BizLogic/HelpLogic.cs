/*
 * Opens help for a window handle, either by URL or by numeric help ID, by forwarding both values
 * to an adapter resolved from the instance container. This class does not override Execute, so the
 * single adapter resolved in the constructor serves every call until Dispose releases it.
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
    /// Help ビジネスロジック
    /// </summary>
    /*----------------------------------------------------------------------------*/
    public class HelpLogic : DisposableBase, IHelpLogic
    {
        IInstanceContainer container = null;
        IHelpAdapter adapter = null;

        /*--------------------------------------------------------------------------*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        /*--------------------------------------------------------------------------*/
        public HelpLogic(IInstanceContainer container) :
            base(container)
        {
            this.container = container;
            // Resolved once; nothing in this class replaces it.
            this.adapter = this.container.Resolve<IHelpAdapter>();
        }

        #region IHelpLogic メンバ

        public void ShowHelpByUrl(IntPtr hwnd, System.String url)
        {
            ThrowIfDisposed();
            Execute(() =>
            {
                // hwnd and url go to the adapter unchanged; this class does not check them.
                adapter.ShowHelpByUrl(hwnd, url);
            });
        }

        public void ShowHelpById(IntPtr hwnd, UInt32 helpId)
        {
            ThrowIfDisposed();
            Execute(() =>
            {
                // helpId is an unsigned 32-bit value, passed straight through.
                adapter.ShowHelpById(hwnd, helpId);
            });
        }

        #endregion // IHelpLogic メンバ

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // A repeated Dispose does nothing, and the adapter is released only when disposing is
            // true.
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

        #endregion

    }
}
