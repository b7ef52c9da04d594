/*
 * Appends user log entries through a native adapter. Each of the three public methods passes a
 * fixed kind string (Bootstrap, Shutdown or Execute) with the screen name and description to
 * AppendLog. AppendLog checks for disposal before the native call. The constructor frees the
 * native instance and throws if it is not opened, and the pointer is released at most once.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class UserLogAdapter : MarshalByRefObject, IUserLogAdapter
    {
        /// <summary>
        /// Protected so subclasses can reach the native adapter; it is null once released.
        /// </summary>
        protected unsafe CUserLogAdapter* m_pAdapter;

        protected unsafe void ThrowIfDisposed()
        {
            // Turns use after release into ObjectDisposedException rather than a native call with
            // a null pointer.
            if (m_pAdapter == null)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }

        public unsafe UserLogAdapter()
        {
            m_pAdapter = Module1.CreateUserLogAdapter();
            if (0 == Module1.IsUserLogAdapterOpened(m_pAdapter))
            {
                this.ReleaseAdapter();
                throw new InvalidOperationException("data is not opened.");
            }
        }
        /// <summary>
        /// ブートストラップログの追加
        /// </summary>
        public virtual void AppendLog_Bootstrap(string screenName, string desc)
        {
            AppendLog("Bootstrap", screenName, desc);
        }

        /// <summary>
        /// シャットダウンログの追加
        /// </summary>
        public virtual void AppendLog_Shutdown(string screenName, string desc)
        {
            AppendLog("Shutdown", screenName, desc);
        }

        /// <summary>
        /// 実行【入力確定や更新ボタンなど】ログの追加
        /// </summary>
        public virtual void AppendLog_Execute(string screenName, string desc)
        {
            AppendLog("Execute", screenName, desc);
        }

        /// <summary>
        /// Adds one log line of the given kind.
        /// </summary>
        protected unsafe void AppendLog(string kind, string screenName, string desc)
        {
            // Kind, screen name and description are passed on as given; nothing here checks them
            // for null.
            ThrowIfDisposed();
            Module1.UserLog_Append(m_pAdapter, kind, screenName, desc);
        }

        #region IDispose

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~UserLogAdapter()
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
                CUserLogAdapter* pAdapter;
                pAdapter = m_pAdapter;
                // Only the first release deletes; the lock and the nulling of the field make later
                // calls no-ops.
                if (null != pAdapter)
                {
                    Module1.DeleteUserLogAdapter(pAdapter);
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
        #region IDispose Members

        public void Dispose()
        {
            this.Dispose(true);

            // Stops the finalizer from repeating a release that Dispose has already done.
            GC.SuppressFinalize(this);
        }

        #endregion
    }

}
