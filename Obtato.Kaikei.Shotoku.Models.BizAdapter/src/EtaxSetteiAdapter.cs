using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// e-taxの設定情報アダプタ: each setting is read and written through the native side by its
    /// name; a value set is kept at once.
    /// </summary>
    public unsafe class EtaxSetteiAdapter : MarshalByRefObject, IEtaxSetteiAdapter
    {
        private void ThrowIfDisposed()
        {
            if (m_pAdapter == null)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        private CEtaxSetteiAdapter* m_pAdapter = CEtaxSetteiAdapter.New();

        public EtaxSetteiAdapter()
        {
            if (0 == m_pAdapter->Open())
            {
                ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }

        ~EtaxSetteiAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CEtaxSetteiAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CEtaxSetteiAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        /// <summary>
        /// 住所からJIS地域コードを検索する
        /// </summary>
        public virtual String SearchJISAreaCode(String strAddress)
        {
            ThrowIfDisposed();
            return new String(m_pAdapter->SearchJISAreaCode(strAddress));
        }

        public virtual String TaxpayerName
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("TaxpayerName")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("TaxpayerName", value); }
        }

        public virtual String furigana
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("furigana")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("furigana", value); }
        }

        public virtual String zipCode1
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("zipCode1")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("zipCode1", value); }
        }

        public virtual String zipCode2
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("zipCode2")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("zipCode2", value); }
        }

        public virtual String addr
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("addr")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("addr", value); }
        }

        public virtual String jisAreaCode
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("jisAreaCode")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("jisAreaCode", value); }
        }

        public virtual String telNo1
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("telNo1")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("telNo1", value); }
        }

        public virtual String telNo2
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("telNo2")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("telNo2", value); }
        }

        public virtual String telNo3
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("telNo3")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("telNo3", value); }
        }

        public virtual String kyokushoCode
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("kyokushoCode")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("kyokushoCode", value); }
        }

        public virtual String userCode
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("userCode")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("userCode", value); }
        }

        public virtual String softNM
        {
            get { ThrowIfDisposed(); return new String(m_pAdapter->GetText("softNM")); }
            set { ThrowIfDisposed(); m_pAdapter->SetText("softNM", value); }
        }

        public virtual int prefCode
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("prefCode"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("prefCode", value); }
        }

        public virtual int zeimushoCode
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("zeimushoCode"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("zeimushoCode", value); }
        }

        public virtual int notifyShohiKanpu
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("notifyShohiKanpu"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("notifyShohiKanpu", value); }
        }

        public virtual int notifyShohiKasan
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("notifyShohiKasan"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("notifyShohiKasan", value); }
        }

        public virtual int notifvelleVexKanpu
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("notifvelleVexKanpu"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("notifvelleVexKanpu", value); }
        }

        public virtual int notifvelleVexYotei
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("notifvelleVexYotei"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("notifvelleVexYotei", value); }
        }

        public virtual int notifvelleVexKasan
        {
            get { ThrowIfDisposed(); return m_pAdapter->GetInt("notifvelleVexKasan"); }
            set { ThrowIfDisposed(); m_pAdapter->SetInt("notifvelleVexKasan", value); }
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
