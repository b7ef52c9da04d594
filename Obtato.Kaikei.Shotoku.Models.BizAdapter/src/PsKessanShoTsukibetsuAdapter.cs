/*
 * Wraps a native adapter holding two records, told apart by the fixed ids 1 and 2. Each public get
 * and set method checks for disposal first, then passes the matching id to Get or Set. ManagedList
 * and NativeList copy int id lists between a native list and a List<int>.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static CommonDef;
    using static KessanshoRec;
    public partial class PsKessanShoTsukibetsuAdapter : MarshalByRefObject, IPsKessanShoTsukibetsuAdapter
    {
        private unsafe CPsKessanShoTsukibetsuAdapter* m_pAdapter;

        /// <summary>
        /// Id 1 backs GetKajiShohi and SetKajiShohi; id 2 backs GetZatsuShyunyu and
        /// SetZatsuShyunyu.
        /// </summary>
        private const int PsTsukibetsu_KajiId = 1;
        private const int PsTsukibetsu_ZasshunyuId = 2;

        private unsafe void ThrowIfDisposed()
        {
            // A null pointer means the adapter was released, so callers get
            // ObjectDisposedException instead of a native call on null.
            if (m_pAdapter == null)
            {
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
        }
        
        public unsafe PsKessanShoTsukibetsuAdapter()
        {
            CPsKessanShoTsukibetsuAdapter* pAdapter = Module1.CreateTsukibetsuAdapter();
            m_pAdapter = pAdapter;
            // Opening is checked separately from creation. A zero result frees the instance before
            // throwing, and the finalizer later finds null.
            if (0 == Module1.IsTsukibetsuAdapterOpened(pAdapter))
            {
                this.ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }
        #region IDispose

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~PsKessanShoTsukibetsuAdapter()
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
                // The lock and the null check mean only the first call deletes; later ones, from
                // Dispose or the finalizer, find null.
                CPsKessanShoTsukibetsuAdapter* pAdapter;
                pAdapter = m_pAdapter;
                if (null != pAdapter)
                {
                    Module1.DeleteTsukibetsuAdapter(pAdapter);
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

        public virtual PsTsukibetsuRecord GetKajiShohi()
        {
            ThrowIfDisposed();
            return Get(PsTsukibetsu_KajiId);
        }


        public virtual PsTsukibetsuRecord GetZatsuShyunyu()
        {
            ThrowIfDisposed();
            return Get(PsTsukibetsu_ZasshunyuId);
        }


        public virtual void SetKajiShohi(PsTsukibetsuRecord rec)
        {
            ThrowIfDisposed();
            Set(PsTsukibetsu_KajiId, rec);
        }


        public virtual void SetZatsuShyunyu(PsTsukibetsuRecord rec)
        {
            ThrowIfDisposed();
            Set(PsTsukibetsu_ZasshunyuId, rec);
        }
        private unsafe List<int> ManagedList(CKamokuIdListAdapter* pKamokuIdList)
        {
            int idx;
            List<int> ret = new List<int>();
            // Reads the count once, then copies ids by position, so a native list of 3 gives a
            // List<int> of 3 in the same order.
            int num = Module1.KamokuIdList_GetCount(pKamokuIdList);
            for (idx = 0; idx < num; ++idx)
            {
                ret.Add(Module1.KamokuIdList_GetId(pKamokuIdList, idx));
            }
            return ret;
        }

        private unsafe void NativeList(CKamokuIdListAdapter* pKamokuIdList, List<int> list)
        {
            // Clears the native list first so its old ids are not kept; the given ids are then
            // added in list order, duplicates included.
            Module1.KamokuIdList_Clear(pKamokuIdList);
            foreach (int id in list)
            {
                Module1.KamokuIdList_Add(pKamokuIdList, id);
            }
        }

        #region IDispose Members

        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
