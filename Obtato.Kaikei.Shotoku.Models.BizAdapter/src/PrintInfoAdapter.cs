using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// Opens and releases a native print-info object, and reads and keeps the print options of
    /// the final return form through it.
    /// </summary>
    public unsafe class PrintInfoAdapter : MarshalByRefObject, IPrintInfoAdapter
    {
        /// <summary>
        /// ネイティブオブジェクトのインスタンスを検証し、存在して無ければExceptionを発生させます。
        /// </summary>
        private void ThrowIfDisposed()
        {
            // ポインタがnullならExceptionを発生させます。
            if (m_pAdapter == null)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        /// <summary>
        /// ネイティブアドレスの参照を保持する
        /// </summary>
        private CPrintInfoAdapter* m_pAdapter = CPrintInfoAdapter.New();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintInfoAdapter()
        {
            // When Open fails, the native object is deleted here, because a constructor that
            // throws is never followed by Dispose.
            if (0 == m_pAdapter->Open())
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        ~PrintInfoAdapter() { ReleaseAdapter(); }

        private void DestroyAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            // Locking on this serialises release between Dispose and the finalizer, so the pointer
            // is deleted once.
            lock (this)
            {
                CPrintInfoAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CPrintInfoAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// Fills printOption with the options kept for the form and layout; false leaves it as it
        /// is.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetKakuteiShinkokuBOption(String chohyo, String rfdName, PrintOption.KakuteiShinkokuB printOption)
        {
            ThrowIfDisposed();
            return 0 != m_pAdapter->GetKakuteiShinkokuBOption(chohyo, rfdName, printOption.Content);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetKakuteiShinkokuBOption(String chohyo, String rfdName, PrintOption.KakuteiShinkokuB printOption)
        {
            ThrowIfDisposed();
            return 0 != m_pAdapter->SetKakuteiShinkokuBOption(chohyo, rfdName, printOption.Content);
        }

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                DestroyAdapter();
            }
            else
            {
                ReleaseAdapter();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
