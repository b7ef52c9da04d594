/*
 * Wraps a native output manager opened for one ShinkokuKind. Values are read and written per id,
 * and the single-id overloads always use row 0. Update reports the native commit result as a bool,
 * and ReloadCache rebuilds the native cache. The native object is deleted once under a lock by
 * Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// 青色用追加出力情報入力マネージャアダプタを表します。
    /// </summary>
    public unsafe partial class PsKessanShoCommonOutputManager : MarshalByRefObject, IPsKessanShoCommonOutputManager
    {
        /// <summary>
        /// ネイティブアドレスの参照を保持する
        /// </summary>
        protected CPsKessanShoCommonOutputManager* m_pAdapter = CPsKessanShoCommonOutputManager.New();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PsKessanShoCommonOutputManager(CommonDef.ShinkokuKind kind)
        {
            // The kind is narrowed to a byte for Open. A result of 0 means failure, and the object
            // is deleted before throwing.
            if (0 == m_pAdapter->Open((byte)kind))
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        /// <summary>
        /// DestroyAdapter only forwards to ReleaseAdapter, so the finalizer and both Dispose
        /// branches free the object the same way.
        /// </summary>
        ~PsKessanShoCommonOutputManager() { DestroyAdapter(); }

        private void DestroyAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CPsKessanShoCommonOutputManager* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CPsKessanShoCommonOutputManager.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// 指定したIDで行がnumの文字列を取得する
        /// </summary>
        public virtual string GetString(int id, int row)
        {
            sbyte* pVal = m_pAdapter->GetString(id, row);
            // A null native pointer comes back as null. Otherwise the null-terminated bytes are
            // copied into a new managed string, so the result does not depend on the native buffer
            // afterwards.
            return null == pVal ? null : new String(pVal);
        }

        /// <summary>
        /// 指定したIDの文字列を取得する
        /// </summary>
        public virtual string GetString(int id)
        {
            return GetString(id, 0);
        }

        /// <summary>
        /// 指定したID、行の区分を取得する
        /// </summary>
        public virtual int GetKBN(int id)
        {
            return m_pAdapter->GetKBN(id, 0);
        }

        /// <summary>
        /// 行数を取得する
        /// </summary>
        public virtual int GetRowCount(int id)
        {
            return m_pAdapter->GetRowCount(id);
        }

        /// <summary>
        /// 指定したID、行の文字列を設定する
        /// </summary>
        public virtual void SetString(int id, string value)
        {
            SetString(id, value, 0);
        }

        /// <summary>
        /// 指定したID、行の区分を設定する
        /// </summary>
        public virtual void SetKBN(int id, int value)
        {
            // Only the low byte of value reaches the native call: 257 is stored as 1.
            m_pAdapter->SetKBN(id, (byte)value, 0);
        }

        /// <summary>
        /// レコードを更新する
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Update()
        {
            // A nonzero native result means the update succeeded and maps to true.
            return 0 != m_pAdapter->Update();
        }

        /// <summary>
        /// キャッシュを再構築する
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
