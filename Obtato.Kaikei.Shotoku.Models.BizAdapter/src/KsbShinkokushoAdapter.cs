/*
 * Wraps one native shinkokusho adapter object. The field initializer creates it and the
 * constructor opens it. Each data method checks the pointer and forwards to the matching native
 * call, turning a nonzero result into true where a bool is returned. GetTable and SetTable move
 * table bytes between a MemoryStream and a pinned array. Dispose or the finalizer frees the object
 * once, and after that the data methods throw ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe class KsbShinkokushoAdapter : MarshalByRefObject, IKsbShinkokushoAdapter
    {
        /// <summary>
        /// ネイティブオブジェクトのインスタンスを検証し、存在して無ければExceptionを発生させます。
        /// </summary>
        protected void ThrowIfDisposed()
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
        protected CKsbShinkokushoAdapter* m_pAdapter = CKsbShinkokushoAdapter.New();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KsbShinkokushoAdapter()
        {
            // Open returning 0 means failure, so the native object is deleted before throwing. The
            // cleared pointer also makes the later finalizer run of this object do nothing.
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
        ~KsbShinkokushoAdapter()
        {
            ReleaseAdapter();
        }

        private void DestroyAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            // The lock stops Dispose and the finalizer from deleting the same pointer twice.
            // Nulling the field inside it makes every later release a no-op.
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
        /// 現在の年度を返す
        /// </summary>
        /// <returns>現在の年度</returns>
        public virtual int GetCurrentNendoId()
        {
            // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
            ThrowIfDisposed();

            return m_pAdapter->GetCurrentNendoId();
        }

        /// <summary>
        /// Appends the bytes of table id to dst and returns their count; 0 when there is no such
        /// table.
        /// </summary>
        public virtual int GetTable(int id, System.IO.MemoryStream dst)
        {
            // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
            ThrowIfDisposed();

            // The size is asked for first so the buffer fits exactly; a size of 0 or less returns
            // 0 and leaves dst untouched.
            int size = m_pAdapter->GetTableSize(id);
            if (size <= 0)
            {
                return 0;
            }
            byte[] buffer = new byte[size];
            // Pinning keeps the garbage collector from moving the array while native code fills
            // it.
            fixed (byte* pBuffer = buffer)
            {
                size = m_pAdapter->GetTable(id, pBuffer, size);
            }
            // Only the count the native call reports is written, at dst's current position: with a
            // size of 128 and 100 returned, 100 bytes are written and 100 is returned.
            dst.Write(buffer, 0, size);
            return size;
        }

        /// <summary>
        /// Saves the next size bytes of src as table id.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetTable(int id, System.IO.MemoryStream src, int size)
        {
            // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
            ThrowIfDisposed();

            byte[] buffer = new byte[size];
            // src may hold fewer than size bytes past its position. With size 50 and 20 bytes
            // left, only those 20 reach the native call.
            int read = src.Read(buffer, 0, size);
            fixed (byte* pBuffer = buffer)
            {
                return 0 != m_pAdapter->SetTable(id, pBuffer, read);
            }
        }

        public virtual void DelTable(int id)
        {
            // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
            ThrowIfDisposed();

            m_pAdapter->DelTable(id);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetShinkokushoDataH21(
               KsbShinkokushoH21Rec.Shinkokusho1Rec shinkokusho1Rec
             , KsbShinkokushoH21Rec.FuyoJohoRec fuyoJohoRec)
        {
            // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
            ThrowIfDisposed();

            return 0 != m_pAdapter->GetShinkokushoDataH21(shinkokusho1Rec.Content, fuyoJohoRec.Content);
        }

        public virtual void DeleteShinkokushoDataH21()
        {
            // ネイティブオブジェクトが有効かどうかを検証し、無ければExceptionを発生させます。
            ThrowIfDisposed();

            m_pAdapter->DeleteShinkokushoDataH21();
        }

        /// <summary>
        /// Both branches release the same way; being virtual lets a subclass release its own state
        /// and then call this.
        /// </summary>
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
