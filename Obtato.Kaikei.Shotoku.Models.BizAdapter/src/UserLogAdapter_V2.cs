/*
 * Adds a Print log kind to UserLogAdapter. It overrides Dispose(bool) so that, in either branch,
 * the native adapter is released through its own private ReleaseAdapter before the base version
 * runs.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public class UserLogAdapter_V2 : UserLogAdapter, IUserLogAdapter_V2
    {
        /// <summary>
        /// 印刷ログ追加
        /// </summary>
        public virtual void AppendLog_Print(string screenName, string desc)
        {
            AppendLog("Print", screenName, desc);
        }

        #region IDispose

        /// <summary>
        /// アンマネージリソースを解放します。
        /// </summary>
        private unsafe void ReleaseAdapter()
        {
            // Reads and clears the inherited field under the same lock object as the base class,
            // so whichever release runs first deletes and the other finds null.
            lock (this)
            {
                CUserLogAdapter* pAdapter;
                pAdapter = m_pAdapter;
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
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally keeps base.Dispose running even if this release throws. By then the
                // field is null, so the base release does nothing.
                try
                {
                    this.ReleaseAdapter();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    //
                    // アンマネージリソースのクリアはここで行う
                    //
                    this.ReleaseAdapter();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
