/*
 * Wraps a native record list and copies it into managed records. The native object is built from
 * the KessanshoType or handed in by a subclass, and this class owns it either way. A failed Open
 * deletes it before throwing, and Dispose or the finalizer deletes it once under a lock. Reads go
 * through QueryCache, then GetCount, then GetID per row and Query per id into a fresh record's
 * Content.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe class PsGenkaShokyakuListAdapter : MarshalByRefObject, IPsGenkaShokyakuListAdapter
    {
        /// <summary>
        /// ネイティブアドレスの参照を保持する
        /// </summary>
        protected CPsGenkaShokyakuListAdapter* m_pAdapter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PsGenkaShokyakuListAdapter(KessanshoDef.KessanshoType type)
        {
            // The cast keeps the enum's numeric value, so each KessanshoType number selects the
            // PsKessanShoType with the same number.
            m_pAdapter = CPsGenkaShokyakuListAdapter.New((PsKessanShoType)type);

            if (0 == m_pAdapter->Open())
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected PsGenkaShokyakuListAdapter(
            CPsGenkaShokyakuListAdapter* pAdapter)
        {
            // Takes ownership of the pointer: it is deleted here if Open fails, and later by
            // Dispose or the finalizer, so the caller must not delete it.
            m_pAdapter = pAdapter;

            if (0 == m_pAdapter->Open())
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// <remarks>Finalizerも兼ねています</remarks>
        ~PsGenkaShokyakuListAdapter()
        {
            ReleaseAdapter();
        }

        private void DestroyAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CPsGenkaShokyakuListAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CPsGenkaShokyakuListAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// データの件数を返します。
        /// </summary>
        public virtual int QueryCount()
        {
            // QueryCache returning 0 counts as no data and gives 0 rather than an error.
            if (0 == m_pAdapter->QueryCache())
            {
                return 0;
            }

            return m_pAdapter->GetCount();
        }

        /// <summary>
        /// データをすべて取得して返します。
        /// </summary>
        public virtual KessanshoRec.PsGenkaShokyakuRecord[] QueryArray()
        {
            if(0 == m_pAdapter->QueryCache())
            {
                // A failed cache load gives an empty array, never null.
                return new KessanshoRec.PsGenkaShokyakuRecord[0];
            }

            int row_count = m_pAdapter->GetCount();
            KessanshoRec.PsGenkaShokyakuRecord rec;
            KessanshoRec.PsGenkaShokyakuRecord[] ary
              = new KessanshoRec.PsGenkaShokyakuRecord[row_count];
            for (int row = 0; row < row_count; row++)
            {
                // Row positions are turned into ids first, and records are fetched by id. With a
                // count of 3, rows 0 to 2 fill ary[0] to ary[2] in that order.
                int id = m_pAdapter->GetID(row);

                // A new record per row keeps each array entry on its own native buffer.
                rec = new KessanshoRec.PsGenkaShokyakuRecord();
                m_pAdapter->Query(id, rec.Content);
                ary[row] = rec;
            }
            return ary;
        }

        /// <summary>
        /// 原価償却集計値を返します。
        /// </summary>
        public virtual KessanshoRec.PsGenkaShokyakuRecord GetTotal()
        {
            KessanshoRec.PsGenkaShokyakuRecord rec = new KessanshoRec.PsGenkaShokyakuRecord();
            // No QueryCache call is made first; the total goes straight from the native object
            // into a new record.
            m_pAdapter->GetTotal(rec.Content);
            return rec;
        }

        /// <summary>
        /// キャッシュを再構築します。
        /// </summary>
        public virtual void ReloadCache()
        {
            m_pAdapter->ReloadCache();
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
