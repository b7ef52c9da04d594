/*
 * Publishes a login-info result to three shared-memory areas, holding the current auth info, the
 * same info in the old layout and the user ID, and then records it in AppModel.Singleton. Execute
 * writes a fetched result and Clear writes a logged-out state. The auth and old-layout managers
 * are shared singletons, while the user ID manager is created and opened by each instance and
 * released in Dispose.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// SetLoginInfoBiz
    /// </summary>
    public class SetLoginInfoBiz : ISetLoginInfoBiz, IDisposable
    {
        #region 宣言部
        /// <summary>
        /// 認証情報-shared memoriy access object.
        /// </summary>
        private IMMFManager mmf;
        /// <summary>
        /// 旧認証情報-shared memoriy access object.
        /// </summary>
        private IMMFManager mmfOld;
        /// <summary>
        /// ログインユーザー情報-shared memoriy access object.
        /// </summary>
        private IMMFManager mmfUserID;
        /// <summary>
        /// Application Model
        /// </summary>
        private IAppModel appModel;

        /// <summary>
        /// Set by the first Dispose so later calls do nothing.
        /// </summary>
        private bool disposedValue;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Constructor
        /// </summary>
        public SetLoginInfoBiz()
        {
            this.mmf = MMFManagerSigleton.Instance;
            this.mmfOld = MMFManagerSigleton.InstanceOld;
            // A separate manager for the user ID area is created per instance, and only this one
            // is disposed by Dispose.
            this.mmfUserID = new MMFManager(Resources.MMFNameUserID);
            // Setup is called before WriteOpen, and Write later relies on the area being open.
            this.mmfUserID.Setup<UserIDInfo>();
            this.mmfUserID.WriteOpen();
            // The login state is recorded on the singleton, not on any other AppModel instance.
            this.appModel = AppModel.Singleton;
        }
        #endregion

        /// <summary>
        /// 設定処理
        /// </summary>
        /// <param name="result">ログイン情報取得処理結果</param>
        public void Execute(GetLoginInfoBizResult result)
        {
            //認証情報の格納
            this.mmf.Write(result.UniIDAuthInfo);
            //旧認証情報の格納
            this.mmfOld.Write<UniIDAuthInfoOld>(ConvertUniIDAuthInfo.Convert(result.UniIDAuthInfo));

            // userIdの格納
            this.mmfUserID.Write(new UserIDInfo { UserId = result.LoginInfo.UserId });

            //アプリの「ログイン情報」登録
            this.appModel.LoginInfoSet(result.LoginInfo);
            // LoginStatus is set after LoginInfoSet: WASC_OK when the status is Loggedin,
            // otherwise mapped from the error type.
            this.appModel.LoginStatus = (result.UniIDAuthInfo.Status == StatusType.Loggedin) ? WAStatusCode.WASC_OK : WebApiErrorUtil.GetWAStatusCode(result.UniIDAuthInfo.ErrorType);
        }

        /// <summary>
        /// クリア処理
        /// </summary>
        public void Clear()
        {
 
            //認証情報の格納
            this.mmf.Write(new UniIDAuthInfo() { Status = StatusType.NotYet, AccessToken = string.Empty, ErrorInfo = string.Empty, IsUserInfoType2 = false});
            //旧認証情報の格納
            this.mmfOld.Write<UniIDAuthInfoOld>(new UniIDAuthInfoOld() { Status = StatusType.NotYet, AccessToken = string.Empty, ErrorInfo = string.Empty, IsUserInfoType2 = false});
            
            // userIdの格納
            this.mmfUserID.Write(new UserIDInfo { UserId = string.Empty });

            //アプリの「ログイン情報」登録
            this.appModel.LoginInfoClear();
        }
        #region IDisposable Support

        /// <summary>
        /// Dispose helper
        /// </summary>
        /// <param name="disposing">disposing flag.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls release nothing twice.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only the per-instance user ID manager is disposed; the shared singletons
                    // stay open.
                    if (null != mmfUserID)
                    {
                        mmfUserID.Dispose();
                    }
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// NeeduDisposable impletment.
        /// </summary>
        public void Dispose()
        {
            // No finalizer is declared here, and the call stops finalization for any subclass that
            // adds one.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
