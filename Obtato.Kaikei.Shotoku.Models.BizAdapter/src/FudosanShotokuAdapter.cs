using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;

    /// <summary>
    /// 不動産所得の内訳アダプタ: the rows of the real-estate income breakdown, each one native
    /// record; Append takes the id the native side gives, Modify keeps a row's order and
    /// ModifyOrder changes only that.
    /// </summary>
    public unsafe class FudosanShotokuAdapter : MarshalByRefObject, IFudosanShotokuAdapter
    {
        /// <summary>
        /// ネイティブオブジェクトのインスタンスを検証し、存在して無ければExceptionを発生させます。
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (m_pAdapter == null)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        /// <summary>
        /// ネイティブアドレスの参照を保持する
        /// </summary>
        protected CFudosanShotokuAdapter* m_pAdapter = CFudosanShotokuAdapter.New();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FudosanShotokuAdapter()
        {
            if (0 == m_pAdapter->Open())
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        ~FudosanShotokuAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CFudosanShotokuAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CFudosanShotokuAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// 内訳の全行を取得します。
        /// </summary>
        public virtual IDictionary<int, FudosanShotokuRecord> Query()
        {
            ThrowIfDisposed();

            Dictionary<int, FudosanShotokuRecord> dict = new Dictionary<int, FudosanShotokuRecord>();
            if (0 == m_pAdapter->QueryCache())
            {
                return dict;
            }

            int row_count = m_pAdapter->GetCount();
            for (int row = 0; row < row_count; row++)
            {
                int id = m_pAdapter->GetID(row);
                FudosanShotokuRecord rec = new FudosanShotokuRecord();
                m_pAdapter->Query(id, rec.Content);
                dict.Add(id, rec);
            }
            return dict;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Modify(FudosanShotokuRecord rec)
        {
            ThrowIfDisposed();
            return 0 != m_pAdapter->Modify(rec.Content);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Append(FudosanShotokuRecord rec)
        {
            ThrowIfDisposed();
            return 0 != m_pAdapter->Append(rec.Content);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Delete(int id)
        {
            ThrowIfDisposed();
            return 0 != m_pAdapter->Delete(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ModifyOrder(FudosanShotokuRecord rec)
        {
            ThrowIfDisposed();
            return 0 != m_pAdapter->ModifyOrder(rec.Content);
        }

        public virtual void ReloadCache()
        {
            ThrowIfDisposed();
            m_pAdapter->ReloadCache();
        }

        /// <summary>
        /// 内訳の合計行
        /// </summary>
        public virtual FudosanShotokuRecord Total
        {
            get
            {
                ThrowIfDisposed();
                FudosanShotokuRecord rec = new FudosanShotokuRecord();
                m_pAdapter->GetTotal(rec.Content);
                return rec;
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
