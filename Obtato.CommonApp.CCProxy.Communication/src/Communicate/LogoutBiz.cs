/*
 * Writes the logged-out state into three shared memory areas and into the in-process login data.
 * The current-layout and old-layout managers come from MMFManagerSigleton and are only borrowed.
 * The user-ID area is a manager this object creates, sets up and releases on Dispose. Execute
 * writes through the borrowed managers without setting them up, so their handles must already be
 * open with write access.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// ログアウト：メインデータをクリア
    /// </summary>
    public class LogoutBiz : ILogoutBiz, System.IDisposable
    {
        /// <summary>
        /// Shared manager owned by MMFManagerSigleton; this class never disposes it.
        /// </summary>
        private IMMFManager mmf;
        private IMMFManager mmfOld;
        private IMMFManager mmfUserID;

        private bool disposedValue;

        public LogoutBiz()
        {
            mmf = MMFManagerSigleton.Instance;
            mmfOld = MMFManagerSigleton.InstanceOld;
            // Created and set up per instance with UserIDInfo's size, unlike the two shared areas.
            mmfUserID = new MMFManager(Resources.MMFNameUserID);
            mmfUserID.Setup<UserIDInfo>();
        }

        /// <summary>
        /// ログアウト実行
        /// </summary>
        public void Execute(LoginInfo info)
        {
            // 共有メモリ情報をクリア
            mmf.Write(new UniIDAuthInfo()
            {
                Status = StatusType.NotYet,
                AccessToken = string.Empty,
                ErrorInfo = string.Empty,
                IsUserInfoType2 = false,
            });
            // The old-layout area gets the same not-logged-in values, so readers of either layout
            // see the logout.
            mmfOld.Write(new UniIDAuthInfoOld()
            {
                Status = StatusType.NotYet,
                AccessToken = string.Empty,
                ErrorInfo = string.Empty,
                IsUserInfoType2 = false,
            });
            // The user ID is blanked. info must not be null, because its token and access-right
            // data are reset right after these writes.
            mmfUserID.Write(new UserIDInfo()
            {
                UserId = string.Empty
            });

            // トークン情報をクリア
            info.TokenInfo.Clear();

            // ユーザー権限情報をクリア
            info.UserInfoAccessRight = new UserInfoAccessRight();

            // ローカルのトークン情報をクリア
            TokenManagerSigleton.Instance.SaveDefault();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the first call does any work; repeated Dispose calls are harmless.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Only mmfUserID is disposed, because this object created it; mmf and mmfOld
                    // belong to MMFManagerSigleton and stay open for its other users.
                    mmfUserID?.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            System.GC.SuppressFinalize(this);
        }
    }
}
