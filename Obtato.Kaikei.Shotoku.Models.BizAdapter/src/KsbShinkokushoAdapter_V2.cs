/*
 * Adds the past-year data check to the base adapter, reading through the inherited native pointer
 * after the same disposed check. Its own private release methods act on that same field under the
 * same lock. When its Dispose override releases first, the base Dispose that follows in finally
 * finds null and does nothing.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe class KsbShinkokushoAdapter_V2 : KsbShinkokushoAdapter, IKsbShinkokushoAdapter_V2
    {
        public KsbShinkokushoAdapter_V2() : base()
        {
        }

        private void DestroyAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CKsbShinkokushoAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CKsbShinkokushoAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// 過年度分の決算書データ（留保金）が存在するかどうか
        /// </summary>
        public virtual bool IsExistPastYearData
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
                ThrowIfDisposed();

                return m_pAdapter->IsExistPastYearData();
            }
        }

        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                // finally makes the base release run even if the delete here throws.
                try { DestroyAdapter(); }
                finally { base.Dispose(disposing); }
            }
            else
            {
                try { ReleaseAdapter(); }
                finally { base.Dispose(disposing); }
            }
        }
    }
}
