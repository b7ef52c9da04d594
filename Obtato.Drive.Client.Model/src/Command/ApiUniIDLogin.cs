/*
 * Performs a UniID sign-in. It obtains an access token through a login dialog owned by the given
 * window, sends the token to the login API on a foreground proxy, and registers the result with
 * the login model. On success it merges the recycle model and each support customer's root model.
 * On failure or cancellation it clears the proxy manager. UniIDLoginWrapper brackets the token
 * request with CCProxySetup's Setup and Teardown.
 */
using System;
using Obtato.CommonApp.CCProxy;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// UniID認証を実行するコマンドです。
    /// </summary>
    public class CallUniIDLogin : ApiBase
    {
        /// <summary>
        /// UniIDログインコマンドが送信した「認証情報」のデータモデル。
        /// </summary>
        AuthInfoBaseModel authInfo;

        /// <summary>
        /// UniIDログインコマンドが送信した認証データのエンティティ。
        /// </summary>
        AuthenticationInfo auth;

        /// <summary>
        /// UniIDログインAPIの実行結果
        /// </summary>
        AuthObtatoDriveInfo apiResult;

        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public CallUniIDLogin()
            : base(false)
        {

        }

        /// <summary>
        /// UniID認証を実行します。
        /// </summary>
        public override void Execute(object parameter)
        {
            // A null parameter becomes IntPtr.Zero. Any other value must be a boxed IntPtr, or the
            // cast throws InvalidCastException.
            IntPtr window = (parameter == null ? IntPtr.Zero : (IntPtr)parameter);

            // This call fills the authInfo and apiResult fields that the rest of Execute reads, so
            // it must run first.
            if (!this.ExecuteUniIDLoginAPIInitial(window))
            {
                return;
            }

            // The authenticated ID returned by the API is written back onto the first auth info
            // before the result model is built from it.
            authInfo.Id = apiResult.AuthID;

            var result = new AuthResultModel(authInfo, apiResult);

            AppModel.Instance.Login.RegistAuthResult(result);
            if (result.IsSuccess)
            {
                this.UniIDLoginEachModel();
            }
            else
            {
                AppModel.Instance.Login.ProxyManager.Clear();
            }
        }
        /// <summary>
        /// UniIDログインAPIの実行
        /// </summary>
        /// <param name="handle"></param>
        /// <returns>認証が取り消された場合はFalse</returns>
        private bool ExecuteUniIDLoginAPIInitial(IntPtr handle)
        {
            var proxy = AppModel.Instance.Login.ProxyManager.GenerateProxy(ProxyType.ForegroundProxy);
            // Only the first entry of AuthInfoList is used, and an empty list throws
            // ArgumentOutOfRangeException here.
            authInfo = AppModel.Instance.Login.AuthInfoList[0];

            var accessToken = new UniIDLoginWrapper().GetAccessToken(handle);

            // An empty token means the authentication was cancelled, because the wrapper turns a
            // null token into an empty string. In that case the proxies are cleared and
            // IsLoginCanceled is set before returning false.
            if (string.IsNullOrEmpty(accessToken))
            {
                AppModel.Instance.Login.ProxyManager.Clear();
                AppModel.Instance.IsLoginCanceled = true;
                return false;
            }

            // The access token is sent as Registration. Unlike the ID-and-password login, no
            // Identification is set.
            auth = new AuthenticationInfo()
            {
                AuthType = authInfo.AuthType,
                Registration = accessToken,
            };

            apiResult = (AuthObtatoDriveInfo)ExecuteApi(API_LOGIN, auth, proxy);

            return true;
        }

        /// <summary>
        /// UniIDログイン処理をモデルごとに処理
        /// </summary>
        private void UniIDLoginEachModel()
        {
            //ゴミ箱モデル
            AppModel.Instance.ObtatoDrive.MergeRecycleModel();

            foreach (AuthSupportInfo entity in apiResult.SupportList)
            {
                var supportResult = new AuthResultModel(authInfo, entity);
                AppModel.Instance.Login.RegistAuthResult(supportResult);
                AppModel.Instance.ObtatoDrive.MergeCustomerRootModel(supportResult);
            }
        }
    }

    public class UniIDLoginWrapper : IUniIDLoginWrapper
    {
        public string GetAccessToken(IntPtr hwnd)
        {
            var setup = new CCProxySetup();
            try
            {
                setup.Setup();
                // A null token from LoginExternal is turned into string.Empty, so callers need
                // only one emptiness check.
                return new LoginExternal().GetAccessToken(hwnd) ?? string.Empty;
            }
            finally
            {
                // Teardown runs whether the token request succeeds or throws.
                setup?.Teardown();
            }

        }
    }

    /// <summary>
    /// UniID認証ハンドル取得処理をラップします。
    /// </summary>
    public interface IUniIDLoginWrapper
    {
        /// <summary>
        /// 認証ハンドルを取得します。
        /// </summary>
        /// <param name="hwnd">親ウィンドウのハンドル</param>
        /// <returns>認証ハンドル。認証取消時は <see cref="string.Empty"/>。</returns>
        string GetAccessToken(IntPtr hwnd);
    }
}
