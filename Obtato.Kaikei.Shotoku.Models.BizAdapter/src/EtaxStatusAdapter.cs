using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// 電子申告の状態アダプタ: the ids of the forms kept for e-filing, and the time each was last
    /// output.
    /// </summary>
    public unsafe class EtaxStatusAdapter : MarshalByRefObject, IEtaxStatusAdapter
    {
        private void ThrowIfDisposed()
        {
            if (m_pAdapter == null)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        private CEtaxStatusAdapter* m_pAdapter = CEtaxStatusAdapter.New();

        public EtaxStatusAdapter()
        {
            if (0 == m_pAdapter->Open())
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        ~EtaxStatusAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CEtaxStatusAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CEtaxStatusAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        public virtual int[] QueryArray()
        {
            ThrowIfDisposed();
            if (0 == m_pAdapter->Query())
            {
                return new int[0];
            }

            int[] ary = new int[m_pAdapter->GetCount()];
            for (int row = 0; row < ary.Length; row++)
            {
                ary[row] = m_pAdapter->GetID(row);
            }
            return ary;
        }

        /// <summary>
        /// The time goes to the native side as an OLE date; null goes as 0.
        /// </summary>
        public virtual void UpdateTimeStamp(int[] ary, Nullable<DateTime> lastTimeStamp)
        {
            ThrowIfDisposed();
            double timeStamp = lastTimeStamp.HasValue ? lastTimeStamp.Value.ToOADate() : 0;
            foreach (int id in ary)
            {
                m_pAdapter->UpdateTimeStamp(id, timeStamp);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseAdapter();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
