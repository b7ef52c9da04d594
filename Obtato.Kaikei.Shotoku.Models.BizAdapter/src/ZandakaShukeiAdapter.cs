/*
 * Wraps a native aggregator behind IZandakaShukeiAdapter. It exposes SumUp plus readers for
 * balances and totals by kanjoId, by month or month range, and by DC_Side. Each reader passes its
 * arguments straight through, narrowing DC_Side to a byte. The constructor frees the native
 * instance and throws if it is not opened, and the pointer is released at most once, by Dispose or
 * the finalizer.
 */
using System;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static CommonDef;
    public class ZandakaShukeiAdapter : MarshalByRefObject, IZandakaShukeiAdapter
    {
        private unsafe CZandakaShukeiAdapter* m_pAdapter;

        public unsafe ZandakaShukeiAdapter()
        {

            CZandakaShukeiAdapter* pAdapter = Module1.CreateZandakaShukeiAdapter();
            m_pAdapter = pAdapter;
            // A zero open check frees the instance before throwing, so the finalizer later finds
            // null and does nothing.
            if (0 == Module1.IsZandakaShukeiAdapterOpened(pAdapter))
            {
                this.ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }
        #region IDispose

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~ZandakaShukeiAdapter()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// アンマネージリソースを解放します。
        /// </summary>
        private unsafe void ReleaseAdapter()
        {
            // マルチスレッド対応
            lock (this)
            {
                // Only the first release deletes; the lock and the nulling of the field make
                // repeat calls no-ops.
                CZandakaShukeiAdapter* pAdapter;
                pAdapter = m_pAdapter;
                if (null != pAdapter)
                {
                    Module1.DeleteZandakaShukeiAdapter(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// アンマネージリソースを破棄する場合に呼ばれます。
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.ReleaseAdapter();
        }
        #endregion

        public virtual unsafe bool SumUp()
        {
            // Nonzero means success; the Get methods return the native double unchanged.
            return 0 != Module1.ZandakaShukei_SumUp(m_pAdapter);
        }

        public virtual unsafe double GetBalanceBF(int month, int kanjoId, DC_Side side)
        {
            // BF and CF differ only in which native function is called; both take the same month,
            // kanjoId and side.
            return Module1.ZandakaShukei_GetBalanceBF(m_pAdapter, month, kanjoId, (byte)side);
        }

        public virtual unsafe double GetBalanceCF(int month, int kanjoId, DC_Side side)
        {
            return Module1.ZandakaShukei_GetBalanceCF(m_pAdapter, month, kanjoId, (byte)side);
        }

        public virtual unsafe double GetTermTotal(int from, int to, int kanjoId, DC_Side side)
        {
            return Module1.ZandakaShukei_GetTermTotal(m_pAdapter, from, to, kanjoId, (byte)side);
        }

        public virtual unsafe double GetBeginBalance(int kanjoId, DC_Side side)
        {
            return Module1.ZandakaShukei_GetBeginBalance(m_pAdapter, kanjoId, (byte)side);
        }

        public virtual unsafe double GetYearBalance(int kanjoId, DC_Side side)
        {
            return Module1.ZandakaShukei_GetYearBalance(m_pAdapter, kanjoId, (byte)side);
        }

        #region IDispose Members

        public void Dispose()
        {
            this.Dispose(true);

            // Stops the finalizer from repeating the release after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
