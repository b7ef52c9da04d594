/*
 * Reports whether a login is active by reading a status record that another process keeps in a
 * named memory-mapped file. IsLoggedIn is the only query; the dispose members only track an
 * isDisposed flag.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.Properties;

    /// <summary>
    /// LoginChecker
    /// </summary>
    public class LoginChecker : ILoginChecker
    {
        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        protected bool isDisposed;

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~LoginChecker()
        {
            Dispose(false);
        }

        /// <summary>
        /// ログイン状態返却
        /// </summary>
        /// <returns>true:ログイン済み false:ログイン前</returns>
        public bool IsLoggedIn()
        {
            using (MMFManager mMFManager = new MMFManager(Resources.MMFName))
            {
                // No mapped file means nothing has published a status yet, which counts as not
                // logged in.
                if (!mMFManager.IsExist())
                {
                    return false;
                }

                mMFManager.Open();

                UniIDAuthInfo uniIDAuthInfo;

                // Rereads the record until Status leaves Init, with no pause and no time limit, so
                // the call blocks while the writer is still initializing.
                do
                {
                    uniIDAuthInfo = mMFManager.Read<UniIDAuthInfo>();
                } while (StatusType.Init == uniIDAuthInfo.Status);

                // Only Loggedin gives true; any other settled status gives false.
                return StatusType.Loggedin == uniIDAuthInfo.Status;
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">true:破棄中 false:破棄していない</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            // Sets the flag only; the class holds nothing to release.
            this.isDisposed = true;
        }
    }
}
