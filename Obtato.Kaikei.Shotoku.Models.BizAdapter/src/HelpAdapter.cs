using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    /// <summary>
    /// ヘルプアダプタ: shows help through the native help viewer, by link or by help id.
    /// </summary>
    public unsafe class HelpAdapter : MarshalByRefObject, IHelpAdapter
    {
        private void ThrowIfDisposed()
        {
            if (m_pAdapter == null)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        private CHelpAdapter* m_pAdapter = CHelpAdapter.New();

        ~HelpAdapter()
        {
            ReleaseAdapter();
        }

        private void ReleaseAdapter()
        {
            lock (this)
            {
                CHelpAdapter* pAdapter = m_pAdapter;
                if (pAdapter != null)
                {
                    CHelpAdapter.Delete(pAdapter);
                    m_pAdapter = null;
                }
            }
        }

        public virtual void ShowHelpByUrl(IntPtr hwnd, String url)
        {
            ThrowIfDisposed();
            m_pAdapter->ShowHelpByUrl(hwnd, url);
        }

        public virtual void ShowHelpById(IntPtr hwnd, uint helpId)
        {
            ThrowIfDisposed();
            m_pAdapter->ShowHelpById(hwnd, helpId);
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
