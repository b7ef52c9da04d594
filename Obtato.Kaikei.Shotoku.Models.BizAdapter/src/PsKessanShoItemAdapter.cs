/*
 * Holds the shared logic for item adapters whose native object is chosen by a subclass. The
 * subclass creates it, and this base opens it for the given ShinkokuKind, owns it, and deletes it
 * once on failure, Dispose or finalization. Query copies every native item into a dictionary keyed
 * by id, and Modify writes one record back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe abstract class PsKessanShoItemAdapter : MarshalByRefObject, IPsKessanShoItemAdapter
    {
        /// <summary>
        /// ネイティブアドレスの参照を保持する
        /// </summary>
        protected CPsKessanShoItemAdapter* m_pAdapter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected PsKessanShoItemAdapter(
            CommonDef.ShinkokuKind kind
          , CPsKessanShoItemAdapter* pAdapter)
        {
            // Ownership passes here before Open, so a failed Open deletes the subclass's object
            // and the subclass must not free it.
            m_pAdapter = pAdapter;

            if (0 == m_pAdapter->Open((byte)kind))
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        ~PsKessanShoItemAdapter() { DestroyAdapter(); }

        private void DestroyAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CPsKessanShoItemAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CPsKessanShoItemAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// 表示アイテム情報を取得します。
        /// </summary>
        public virtual System.Collections.Generic.IDictionary<int, KessanshoRec.PsKessanShoItemRecord> Query()
        {
            System.Collections.Generic.Dictionary<int, KessanshoRec.PsKessanShoItemRecord> dict
              = new System.Collections.Generic.Dictionary<int, KessanshoRec.PsKessanShoItemRecord>();

            // A native Query result of 0 leaves the dictionary empty rather than throwing.
            if (0 == m_pAdapter->Query())
            {
            }
            else
            {
                int row_count = m_pAdapter->GetCount();
                for (int row = 0; row < row_count; row++)
                {
                    int id = m_pAdapter->GetID(row);
                    KessanshoRec.PsKessanShoItemRecord rec = new KessanshoRec.PsKessanShoItemRecord();
                    m_pAdapter->QueryByKey(id, rec.Content);
                    // order keeps the native row position, since a dictionary does not preserve
                    // insertion order by contract.
                    rec.order = row;
                    // Add throws ArgumentException if the native side reports the same id for two
                    // rows.
                    dict.Add(id, rec);
                }
            }
            return dict;
        }

        /// <summary>
        /// 構造体で渡された情報で表示アイテム情報を更新します。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Modify(KessanshoRec.PsKessanShoItemRecord rec)
        {
            // A nonzero native result means the record was accepted and maps to true.
            return 0 != this.m_pAdapter->Modify(rec.Content);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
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
