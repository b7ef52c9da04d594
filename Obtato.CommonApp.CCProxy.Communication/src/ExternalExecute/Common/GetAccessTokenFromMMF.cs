/*
 * Reads UniID authentication info, mainly the access token, from a named memory-mapped file shared
 * with the communication-center process. Both Execute overloads open the mapping through MMFSetup,
 * which first boots that process when the mapping is missing. They then poll every 10 ms until the
 * stored status leaves NotLoggedinYet. The overload that takes a parent window also runs the
 * interactive login workflow when the settled status is not Loggedin, and re-reads the mapping
 * after a successful login. Dispose only sets a flag; nothing is released.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// MMFからUNIID認証情報(主にアクセストークン)を取得するためのクラスです。
    /// </summary>
    public class GetAccessTokenFromMMF : IGetAccessTokenFromMMF
    {
        protected bool isDisposed = false;
        private ICommunicationCenterProcessLoader loader;
        private IMessageManager msgBox;

        public GetAccessTokenFromMMF()
        {
            loader = new CommunicationCenterProcessLoader();
            msgBox = new MessageManager();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }

            isDisposed = true;
        }

        /// <summary>
        /// Must run before any Read. When the mapping does not exist yet, the loader boots the
        /// process through BootandWait, and only then is the mapping opened.
        /// </summary>
        private void MMFSetup(MMFManager mmfManager)
        {
            if (!mmfManager.IsExist())
            {
                loader.BootandWait();
            }
            mmfManager.Open();
        }

        #region FinalizeとDispose
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~GetAccessTokenFromMMF()
        {
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// クライアント一式を起動し、認証済みになるまで待つ
        /// </summary>
        /// <returns>認証済みの認証情報</returns>
        public UniIDAuthInfo Execute(IntPtr parent)
        {
            UniIDAuthInfo result = new UniIDAuthInfo();
            using (MMFManager mmfManager = new MMFManager(Resources.MMFName))
            {
                MMFSetup(mmfManager);

                // There is no timeout: if the status never leaves NotLoggedinYet, this call blocks
                // the calling thread indefinitely, sleeping 10 ms between reads.
                while (true)
                {
                    result = mmfManager.Read<UniIDAuthInfo>();

                    if (result.Status != StatusType.NotLoggedinYet)
                    {
                        break;
                    }

                    Thread.Sleep(10);
                }

                // Any settled status other than Loggedin shows the login workflow, owned by the
                // parent window handle.
                if (result.Status != StatusType.Loggedin)
                {
                    var loginWorkflow = new LoginWorkflow();
                    var reslutLogin = loginWorkflow.Execute(parent, null);
                    // When the workflow returns false, the earlier not-logged-in result is
                    // returned unchanged.
                    if (reslutLogin)
                    {
                        result = mmfManager.Read<UniIDAuthInfo>();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// クライアント一式を起動し、認証済みになるまで待つ
        /// </summary>
        /// <returns>認証済みの認証情報</returns>
        public UniIDAuthInfo Execute()
        {
            UniIDAuthInfo result = new UniIDAuthInfo();
            using (MMFManager mmfManager = new MMFManager(Resources.MMFName))
            {
                MMFSetup(mmfManager);

                while (true)
                {
                    result = mmfManager.Read<UniIDAuthInfo>();

                    if (result.Status != StatusType.NotLoggedinYet)
                    {
                        break;
                    }

                    Thread.Sleep(10);
                }
            }
            return result;
        }
    }
}
