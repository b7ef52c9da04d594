/*
 * Holds the process-wide login state: LoginInfo, LoginStatus and the drive auth info, reached
 * through a lazily created singleton. Login with a TokenInfo classifies expiry with
 * ExpireCheckBiz, refreshes tokens through GetTokensBiz and SetTokensBiz when needed, then fetches
 * user info through GetLoginInfo. GetLoginInfo's SetLoginInfoBiz writes the result back into
 * AppModel.Singleton through LoginInfoSet. Login with an AuthCodeInfo does the same starting from
 * an authorization code. LoginAsync loads the saved tokens and, on a background thread, either
 * publishes a not-logged-in state to shared memory or tries the token login up to five times, then
 * reports through callbacks.
 */
using System;
using System.Threading;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// AppModel
    /// </summary>
    public class AppModel : IAppModel
    {
        /// <summary>
        ///  処理コード：認証済み
        /// </summary>
        private static readonly int Authorized = 200;

        /// <summary>
        ///  処理コード：認証エラー
        /// </summary>
        private static readonly int AuthorizeError = 500;

        /// <summary>
        /// Singleton instance.
        /// </summary>
        private static IAppModel singleton;

        /// <summary>
        /// shared memoriy access object.
        /// </summary>
        private IMMFManager mmf;

        /// <summary>
        /// 旧認証情報-shared memoriy access object.
        /// </summary>
        private IMMFManager mmfOld;

        /// <summary>
        /// Gets singleton instance.
        /// </summary>
        public static IAppModel Singleton
        {
            get
            {
                // The instance is created on first read, and no lock is taken around the null
                // check.
                if (null == singleton)
                {
                    singleton = new AppModel();
                }
                return singleton;
            }
        }


        /// <summary>
        /// Gets token manager.
        /// </summary>
        public ITokenManager TokenManager
        {
            get
            {
                return TokenManagerSigleton.Instance;
            }
        }

        /// <summary>
        /// constructor.
        /// </summary>
        public AppModel()
        {
            // LoginInfo starts null, so IsLoggedIn is false until LoginInfoSet stores an
            // authorized result.
            this.LoginInfo = null;
            mmf = MMFManagerSigleton.Instance;
            mmfOld = MMFManagerSigleton.InstanceOld;
        }

        /// <summary>
        /// login information.
        /// </summary>
        public LoginInfo LoginInfo { get; private set; }

        /// <summary>
        /// login status.
        /// </summary>
        public WAStatusCode LoginStatus { get; set; }

        /// <summary>
        /// YD 認証情報
        /// </summary>
        public Drive.Bussiness.Entity.Ex.Plain.MyPage.AuthObtatoDriveInfo AuthYDInfo { get; set; }

        /// <summary>
        /// YD working connection status.
        /// </summary>
        public bool IsYDLogin => (null != this.AuthYDInfo && this.AuthYDInfo.AuthResult == "success");

        /// <summary>
        /// login.
        /// </summary>
        /// <param name="tokenInfo">token information.</param>
        /// <returns>result.</returns>
        public bool Login(TokenInfo tokenInfo)
        {
            MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.Start, "ログイン開始", null);
            // Once LoginInfo holds a non-empty access token, no expiry check or refresh is done
            // here.
            if (this.IsLoggedIn)
            {
                MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.SucceedEnd, "ログイン済みです", null);
                return true;
            }

            // アクセス直近有効期限かチェック
            var exbiz = new ExpireCheckBiz();
            ExpireCheckResultType expireCheckResultType = exbiz.ExpirationDate(tokenInfo);
            switch (expireCheckResultType)
            {
                // A refresh token that is expired or empty skips the refresh and goes straight to
                // the user info fetch with the stored tokens.
                case ExpireCheckResultType.RefreshTokenExpired:
                    break;
                case ExpireCheckResultType.AccessTokenExpired:
                case ExpireCheckResultType.AccessTokenWithInExpireDate:
                    // 有効期限切れ取得処理
                    var getBiz = new GetTokensBiz();
                    // On success GetTokensBiz copies the new tokens into
                    // TokenManagerSigleton.Instance.Data and saves them, which is the same Data
                    // passed to GetLoginInfo below.
                    GetTokensBizResult result = getBiz.Execute(tokenInfo.RefreshToken);

                    var setBiz = new SetTokensBiz();
                    setBiz.Execute(result);
                    // On a failed refresh, LoginInfoSet(null) stores the failure placeholder and
                    // LoginStatus is mapped from the refresh error type.
                    if (result.UniIDAuthInfo.Status != StatusType.Loggedin)
                    {
                        // 更新失敗時
                        setBiz.Execute(result);

                        LoginInfoSet(null);

                        LoginStatus = WebApiErrorUtil.GetWAStatusCode(result.UniIDAuthInfo.ErrorType);

                        // 認証エラー時はAccessToken/RefreshTokenを削除し
                        // 未認証状態にする。
                        if (LoginStatus == WAStatusCode.WASC_ERROR_AUTH)
                        {
                            // Saved tokens are reset only for an authentication error, so after a
                            // network error they remain and LoginAsync can retry with them.
                            TokenManager.SaveDefault();
                        }
                        return false;
                    }

                    break;
                case ExpireCheckResultType.AccessTokenBeforeExpired:
                    // An access token with less than two hours left is refreshed with the
                    // refresh token, like an expired one.
                    goto case ExpireCheckResultType.AccessTokenExpired;
            }

            // ユーザー情報取得
            this.GetLoginInfo(this.TokenManager.Data);

            MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.SucceedEnd, "ログイン終了", null);
            // True only when the stored LoginInfo has status 200, because LoginInfoSet keeps an
            // authorized result and otherwise stores a placeholder.
            return (this.LoginInfo.StatusCode == AppModel.Authorized);
        }

        /// <summary>
        /// login.
        /// </summary>
        /// <param name="authCodeInfo">authorization code and callback uri.</param>
        /// <returns>result.</returns>
        public bool Login(AuthCodeInfo authCodeInfo)
        {
            MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.Start, "ログイン開始", null);

            // AccessToken取得前にログインしていた場合、ログイン情報を更新せずに抜ける
            if (this.IsLoggedIn)
            {
                MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.SucceedEnd, "ログイン済みです", null);
                return true;
            }

            // トークンの更新
            var getBiz = new GetTokensBiz();
            // Exchanges the authorization code, redirect URI and code verifier for tokens; a
            // successful exchange is saved by GetTokensBiz.
            var result = getBiz.Execute(authCodeInfo);

            var setBiz = new SetTokensBiz();
            setBiz.Execute(result);
            if (result.UniIDAuthInfo.Status != StatusType.Loggedin)
            {
                // 更新失敗
                setBiz.Execute(result);

                this.LoginInfoSet(null);

                LoginStatus = WebApiErrorUtil.GetWAStatusCode(result.UniIDAuthInfo.ErrorType);
                // Unlike the token-based Login, saved tokens are not reset here on an
                // authentication error.
                return false;
            }

            // ユーザー情報を取得する
            this.GetLoginInfo(result.TokenInfo);

            MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.SucceedEnd, "ログイン終了", null);
            return (this.LoginInfo.StatusCode == AppModel.Authorized);
        }

        /// <summary>
        /// logout.
        /// </summary>
        public void Logout()
        {
            MPLogger.Info((int)MCodeMain.Logout, (int)MCodeSub.Start, "ログアウト開始", null);

            // REST API呼出し
            var biz = new LogoutBiz();
            // The logout API receives the current LoginInfo, and only then is its TokenInfo
            // cleared, so the call still sees the tokens.
            biz.Execute(this.LoginInfo);

            // Only the token info is cleared; LoginInfo itself stays assigned.
            TokenExt.Clear(this.LoginInfo.TokenInfo);

            MPLogger.Info((int)MCodeMain.Logout, (int)MCodeSub.SucceedEnd, "ログアウト終了", null);
        }

        /// <summary>
        /// Async login method for Startup.
        /// </summary>
        /// <param name="completed">login succeed callback.</param>
        /// <param name="loginFailAct">login failed callback.</param>
        /// <param name="noLoginInfo">no login info callback.</param>
        public void LoginAsync(Action completed, Action loginFailAct, Action noLoginInfo)
        {
            // パス指定して Loadメソッドでも可だが、デフォルトパスでのみ動作して貰いたい。
            this.TokenManager.Load();            
            // TokenManager.Load runs on the caller's thread before this starts, so
            // TokenManager.Data is already filled when the thread reads it.
            var thread = new Thread(() =>
            {
                // Any exception, including one thrown by a callback, is caught and dropped, so a
                // failure here ends the thread without any callback.
                try
                {
                    // アクセス直近有効期限かチェック
                    var exbiz = new ExpireCheckBiz();
                    // With the refresh token expired or empty, both the new and the old
                    // shared-memory layouts get a NotYet status with empty strings, so readers of
                    // either layout see no login.
                    if (exbiz.ExpirationDate(TokenManager.Data) == ExpireCheckResultType.RefreshTokenExpired)
                    {
                        // ロジン情報無し
                        mmf.Write<UniIDAuthInfo>(new UniIDAuthInfo { Status = StatusType.NotYet, AccessToken = string.Empty, ErrorInfo = string.Empty, IsUserInfoType2 = false });
                        mmfOld.Write<UniIDAuthInfoOld>(new UniIDAuthInfoOld { Status = StatusType.NotYet, AccessToken = string.Empty, ErrorInfo = string.Empty, IsUserInfoType2 = false });

                        // AccessToken/RefreshTokenがある場合は設定を消して ※None
                        if (!string.IsNullOrEmpty(TokenManager.Data.AccessToken))
                        {
                            // The saved tokens are reset only when an access token is actually
                            // stored.
                            TokenManager.SaveDefault();
                        }

                        // ロジン情報の無し時の処理
                        noLoginInfo.Invoke();

                        return;
                    }

                    // Stays false if the loop exits because the application is gone and no login
                    // exists.
                    bool res = false;
                    // ログインを5回試行
                    for (int i = 0; i < 5; ++i)
                    {
                        // Stops retrying once a login already exists or the WPF Application has
                        // gone away.
                        if (IsLoggedIn || Application.Current == null)
                        {
                            res = IsLoggedIn;
                            break;
                        }

                        MPLogger.Info((int)MCodeMain.AppModel, (int)MCodeSub.Start, string.Format("起動時ログイン処理 {0}回目", i + 1), null);

                        res = Login(TokenManager.Data);
                        // 成功するか、通信以外のエラーの場合は抜ける
                        if (res || LoginStatus != WAStatusCode.WASC_ERROR_NETWORK)
                        {
                            // Only a network error leads to another attempt; success or any other
                            // error ends the loop.
                            break;
                        }
                        else
                        {
                            // With five attempts and a 2 second wait after each network failure, a
                            // run that keeps failing on the network waits about 10 seconds in
                            // total.
                            Thread.Sleep(2000); // 2秒待つ
                        }
                    }

                    // Callbacks run on this background thread and only while Application.Current
                    // still exists; completed is called without a null check, while loginFailAct
                    // is checked.
                    if (Application.Current != null)
                    {
                        if (res)
                        {
                            completed();
                        }
                        else if (loginFailAct != null)
                        {
                            loginFailAct();
                        }
                    }
                }
                catch
                {
                    // スレッド内での例外は無視
                }
            });
            thread.Start();
        }

        /// <summary>
        /// Singleton logined determining flag.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                // The failure placeholder from LoginInfoSet sets only UserInfoAccessRight in its
                // initializer, so it depends on LoginInfo's own defaults for TokenInfo.
                return (null != this.LoginInfo)
                    && (null != this.LoginInfo.TokenInfo)
                    && (!string.IsNullOrEmpty(this.LoginInfo.TokenInfo.AccessToken));
            }
        }
     
        /// <summary>
        /// Execute GetLoginInfoBiz.
        /// </summary>
        public void UpdateLoginInfo()
        {
            // Refetches user info with the tokens already held and does nothing when not logged
            // in.
            if (!IsLoggedIn)
                return;

            TokenInfo tokenInfo = this.LoginInfo.TokenInfo;
            this.GetLoginInfo(tokenInfo);
        }

        /// <summary>
        /// ログイン情報の登録処理
        /// </summary>
        /// <param name="loginInfo">ログイン情報</param>
        public void LoginInfoSet(LoginInfo loginInfo)
        {
            // ログイン情報が取得できた場合
            if (loginInfo != null && loginInfo.UserInfo != null && loginInfo.StatusCode == Authorized)
            {
                // The result is kept only when it is non-null, carries UserInfo and has status
                // 200.
                this.LoginInfo = loginInfo;
            }
            else
            {
                // ログイン情報の取得に失敗した場合、ログイン情報を初期状態へ戻す。
                this.LoginInfo = new LoginInfo() { UserInfoAccessRight = new UserInfoAccessRight() { StatusCode = AppModel.AuthorizeError.ToString() } };
            }
        }

        /// <summary>
        /// ログイン情報のクリア処理
        /// </summary>
        public void LoginInfoClear()
        {
            if (!IsLoggedIn)
                return;

            // Clears the token info and resets the access rights; LoginInfo stays assigned.
            TokenExt.Clear(this.LoginInfo.TokenInfo);
            this.LoginInfo.UserInfoAccessRight = new UserInfoAccessRight();
        }       

        /// <summary>
        /// ログイン情報を取得
        /// </summary>
        /// <param name="tokenInfo">アクセストークン情報</param>
        private void GetLoginInfo(TokenInfo tokenInfo)
        {
            // The fetched result goes through SetLoginInfoBiz, which publishes it to shared memory
            // and calls LoginInfoSet and sets LoginStatus on AppModel.Singleton.
            IGetLoginInfoBiz biz = new GetLoginInfoBiz();
            GetLoginInfoBizResult result = biz.Execute(tokenInfo);
            ISetLoginInfoBiz setLoginInfoBiz = new SetLoginInfoBiz();
            setLoginInfoBiz.Execute(result);
        }
    }
}
