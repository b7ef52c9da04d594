/*
 * Runs the main window's refresh off the calling thread. Each Async method raises IsRefreshing and
 * starts its worker through delegate BeginInvoke, and the callback clears the flag on the window
 * dispatcher when the worker ends, discarding any exception. Each worker marshals its whole body
 * onto that dispatcher with a synchronous Invoke, so the flag stays set until the UI work
 * completes. RefreshDetect first re-establishes the login, either from the token file when logged
 * out or by refreshing tokens and login info when logged in, and then reloads tabs, messages, open
 * data, home and side bar. Refresh reloads without touching authentication.
 */
using System;
using System.ComponentModel;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.MessageCenter.Client.Center;
using Obtato.MessageCenter.Client.Files;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client.ViewModel
{
    /// <summary>
    /// 再発行を管理します。
    /// </summary>
    internal class Refresher : INotifyPropertyChanged
    {
        /// <summary>
        /// Written only through IsRefreshing, so each change raises PropertyChanged.
        /// </summary>
        private bool isRefreshing = false;

        /// <param name="mainViewModel">メインウィンドウのViewModel</param>
        public Refresher(InformationWindowViewModel mainViewModel)
        {
            this.MainViewModel = mainViewModel;
        }

        /// <summary>
        /// メインウィンドウのViewModel
        /// </summary>
        public InformationWindowViewModel MainViewModel
        {
            get;
            private set;
        }

        /// <summary>
        /// 認証後にたわらファイル保存、トークンファイル保存するたWAMBとの連携クラス
        /// </summary>
        private IAppModel appModel
        {
            // Read on every access, so the class keeps no reference of its own to the app model or
            // the token manager.
            get { return AppModel.Singleton; }
        }

        /// <summary>
        /// トークンファイル読み込み、保存できるたWAMBとの連携クラス
        /// </summary>
        private ITokenManager tokenManager
        {
            get { return TokenManagerSigleton.Instance; }
        }

        /// <summary>
        /// タスクアイコン
        /// </summary>
        public TaskIconManager Icon { get; set; }

        /// <summary>
        /// プロパティが変更されたときに発生します。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 再発行する
        /// </summary>
        /// <param name="mode">モード</param>
        /// <returns></returns>
        public IAsyncResult AsyncRefresh(RefreshMode mode)
        {
            // Set on the caller's thread before the worker starts, so listeners see the busy state
            // at once. The delegate is passed as AsyncState so the callback can call EndInvoke on
            // it.
            this.IsRefreshing = true;
            Action<RefreshMode> dlg = this.Refresh;
            return dlg.BeginInvoke(mode, this.AsyncRefreshCallback, dlg);
        }

        /// <summary>
        /// 非同期に再発行する
        /// </summary>
        /// <param name="mode">モード</param>
        /// <returns></returns>
        public IAsyncResult AsyncRefreshDetect(RefreshMode mode)
        {
            // Follows the same sequence as AsyncRefresh with RefreshDetect as the worker. Both
            // share AsyncRefreshCallback and the single IsRefreshing flag.
            this.IsRefreshing = true;
            Action<RefreshMode> dlg = this.RefreshDetect;
            return dlg.BeginInvoke(mode, this.AsyncRefreshCallback, dlg);
        }

        #region "プロパティ定
        /// <summary>
        /// 更新中かを判定します。
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return this.isRefreshing;
            }
            set
            {
                // Raises PropertyChanged on whichever thread sets it, even when the value is
                // unchanged.
                this.isRefreshing = value;
                this.OnPropertyChanged("IsRefreshing");
            }
        }
        #endregion

        /// <summary>
        /// 再発行する
        /// </summary>
        /// <param name="mode">モード</param>
        private void Refresh(RefreshMode mode)
        {
            // With no main view model or no product tab data, nothing is refreshed, and the
            // callback still clears IsRefreshing.
            if (this.MainViewModel != null && this.MainViewModel.ProductTabData != null)
            {
                Action dlg = () =>
                {
                    if (this.MainViewModel.CommonModuleData != null)
                    {
                        this.MainViewModel.CommonModuleData.Refresh();
                    }

                    this.MainViewModel.UpdateLoginInfo();
                    this.MainViewModel.ProductTabData.Refresh();
                    this.MainViewModel.ResetTabSelectItem();
                    this.MainViewModel.ProductTabSelector.Reset(this.MainViewModel.ProductTabData.Items);
                    this.MainViewModel.ProductTabData.GetProductCategories();
                    // Messages are reloaded only when ClearMessage reports true.
                    if (this.MainViewModel.ClearMessage())
                    {
                        this.MainViewModel.RefreshMessage(mode);
                    }

                    this.MainViewModel.RefreshOpenData(mode);
                    this.MainViewModel.HomeViewModel.Refresh();

                    // Reopens the selected product after the selector was reset, so the product
                    // view follows the item chosen by Reset.
                    if (this.MainViewModel.OpenProductViewModel != null &&
                        this.MainViewModel.ProductTabSelector != null &&
                        this.MainViewModel.ProductTabSelector.SelectedItem != null)
                    {
                        int productCode = this.MainViewModel.ProductTabSelector.SelectedItem.Code;
                        this.MainViewModel.OpenProductViewModel.ChangeProduct(productCode);
                    }

                    this.MainViewModel.RefreshSideBar();
                };

                // Runs inline when already on the window's thread, which happens when
                // RefreshDetect calls this method from inside its own dispatched body. Otherwise
                // Invoke blocks the pool thread until the UI work ends.
                if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
                {
                    dlg.Invoke();
                }
                else
                {
                    this.MainViewModel.Host.WindowManager.Window.Dispatcher.Invoke(dlg);
                }
            }
        }

        /// <summary>
        /// 非同期に再発行する
        /// </summary>
        /// <param name="mode">モード</param>
        private void RefreshDetect(RefreshMode mode)
        {
            if (this.MainViewModel != null && this.MainViewModel.ProductTabData != null)
            {
                Action dlg = () =>
                {
                    if (this.MainViewModel.CommonModuleData != null)
                    {
                        this.MainViewModel.CommonModuleData.Refresh();
                    }

                    // ret stays WASC_OK unless a login or token step reports an error.
                    // isMessageClear switches the message reload to the clear-first path, and
                    // isError marks an authentication failure that can start the login command at
                    // the end.
                    WAStatusCode ret = WAStatusCode.WASC_OK;
                    bool isError = false;
                    bool isMessageClear = false;
                    IExpireCheckBiz expireCheckBiz = new ExpireCheckBiz();

                    //ログイン状態を確認
                    if (!this.appModel.IsLoggedIn)
                    {
                        // When logged out, the saved tokens are loaded and used to log in, unless
                        // the refresh token has expired.
                        this.tokenManager.Load();

                        //有効期限を確認
                        if (expireCheckBiz.ExpirationDate(this.tokenManager.Data) != ExpireCheckResultType.RefreshTokenExpired)
                        {
                            //認証
                            if (this.appModel.Login(this.tokenManager.Data))
                            {
                                // A successful login hands over to the full Refresh and skips the
                                // rest of this body, passing Manual instead of the given mode.
                                this.Refresh(RefreshMode.Manual);
                                return;
                            }
                            else
                            {
                                // A failed login copies LoginStatus into ret. An expired refresh
                                // token instead leaves ret as WASC_OK and falls through to the
                                // partial reload below.
                                ret = this.appModel.LoginStatus;
                            }
                        }
                    }
                    else
                    {
                        Logger.Instance.Info(new MaintenanceCode(80000, 11), "マイポータル更新処理 アクセストークン有効期限チェック", null);
                        //有効期限を確認 
                        ExpireCheckResultType accessTokenResult = expireCheckBiz.ExpirationDate(this.appModel.LoginInfo.TokenInfo);
                        // An expired refresh token turns ret into an auth error, which skips the
                        // retry loop entirely.
                        if (accessTokenResult == ExpireCheckResultType.RefreshTokenExpired)
                        {
                            ret = WAStatusCode.WASC_ERROR_AUTH;
                        }

                        // Stays an empty TokenInfo if no attempt obtains a token, and the check
                        // after the loop then examines that empty object.
                        TokenInfo newTokenInfo = new TokenInfo();
                        if (ret == WAStatusCode.WASC_OK)
                        {
                            // Once a token is obtained, isReflesh stops later passes from
                            // refreshing again, so retries only repeat the login info request.
                            bool isReflesh = false;
                            // Up to five attempts with a 2000 ms pause after each unsuccessful
                            // one but the last, so up to 8 s of waiting inside the dispatcher
                            // call.
                            for (int times = 0; times < 5; times++)
                            {
                                Logger.Instance.Info(new MaintenanceCode(80000, 10), "マイポータル更新処理 再認証：" + (times + 1) + "回目", null);
                                if (!isReflesh)
                                {
                                    // AccessTokenBeforeExpired is tested separately because
                                    // IsNeedRefreshAccessToken alone returns true only above
                                    // AccessTokenBeforeExpired or under its product check. Otherwise the current
                                    // token is reused unchanged.
                                    if (IsNeedRefreshAccessToken(accessTokenResult, appModel.LoginInfo.TokenInfo) || accessTokenResult == ExpireCheckResultType.AccessTokenBeforeExpired)
                                    {
                                        //リフレッシュトークンを使ってトークンを再取得する
                                        GetTokensBizResult ret2 = new GetTokensBiz().Execute(appModel.LoginInfo.TokenInfo.RefreshToken);

                                        ret = ret2.UniIDAuthInfo.Status == StatusType.Success ? WAStatusCode.WASC_OK : WebApiErrorUtil.GetWAStatusCode(ret2.UniIDAuthInfo.ErrorType);

                                        if (ret == WAStatusCode.WASC_OK)
                                        {
                                            // Only a successful refresh replaces newTokenInfo and
                                            // writes the new tokens to the app model.
                                            newTokenInfo = ret2.TokenInfo;
                                            //AppModelに保存する
                                            new SetTokensBiz().Execute(ret2);
                                            isReflesh = true;
                                        }
                                    }
                                    else
                                    {
                                        // When no refresh is needed, the current token goes to the
                                        // login info request unchanged.
                                        newTokenInfo = appModel.LoginInfo.TokenInfo;
                                        isReflesh = true;
                                    }
                                }

                                // An auth error ends the loop. After a token refresh it stops at
                                // once; after a failed login info request it stops at the start of
                                // the next pass, after one pause.
                                if (ret == WAStatusCode.WASC_ERROR_AUTH) break;

                                if (isReflesh)
                                {
                                    //ログイン情報獲得
                                    GetLoginInfoBizResult ret2 = ((IGetLoginInfoBiz)new GetLoginInfoBiz()).Execute(newTokenInfo);

                                    ret = ret2.UniIDAuthInfo.Status == StatusType.Success ? WAStatusCode.WASC_OK : WebApiErrorUtil.GetWAStatusCode(ret2.UniIDAuthInfo.ErrorType);

                                    if (ret == WAStatusCode.WASC_OK)
                                    {
                                        //AppModelに保存する
                                        ((ISetLoginInfoBiz)new SetLoginInfoBiz()).Execute(ret2);
                                        // Success ends the loop. Any other error falls through to
                                        // the pause and another pass.
                                        break;
                                    }
                                }
                                if (times < 4) System.Threading.Thread.Sleep(2000);
                            }
                        }

                        // On failure, the login info is cleared and the default token file saved
                        // only when the check on newTokenInfo calls for a refresh. The stored
                        // LoginStatus then carries the failure code.
                        if (ret != WAStatusCode.WASC_OK && IsNeedRefreshAccessToken(expireCheckBiz.ExpirationDate(newTokenInfo), newTokenInfo))
                        {
                            //AppModelにクリアする
                            ((ISetLoginInfoBiz)new SetLoginInfoBiz()).Clear();

                            //トークンをファイルに保存する
                            this.tokenManager.SaveDefault();

                            appModel.LoginStatus = ret;
                            isMessageClear = true;

                            if (ret == WAStatusCode.WASC_ERROR_AUTH)
                            {
                                // isError is set only for WASC_ERROR_AUTH. Other failures clear
                                // the login without starting the login command at the end.
                                isError = true;
                                if (this.Icon != null)
                                {
                                    this.Icon.LoginErrFlg = true;
                                }
                            }
                        }
                    }

                    //更新する
                    this.MainViewModel.ProductTabData.Refresh();
                    this.MainViewModel.ResetTabSelectItem();
                    this.MainViewModel.ProductTabSelector.Reset(this.MainViewModel.ProductTabData.Items);
                    this.MainViewModel.ProductTabData.GetProductCategories();

                    // With isMessageClear set, messages are reloaded only if clearing succeeds;
                    // otherwise they are reloaded directly.
                    if (isMessageClear)
                    {
                        if (this.MainViewModel.ClearMessage())
                        {
                            //メッセージを消去する場合
                            this.MainViewModel.RefreshMessage(mode);
                        }
                    }
                    else
                    {
                        this.MainViewModel.RefreshMessage(mode);
                    }

                    //タスクアイコンアニメーション
                    if (this.Icon != null)
                    {
                        // Cleared on every pass that reaches this point, including one that set it
                        // above.
                        this.Icon.LoginErrFlg = false;
                    }

                    // Open data is skipped when re-authentication failed while the app model still
                    // reports a login.
                    if (ret == WAStatusCode.WASC_OK || !appModel.IsLoggedIn)
                    {
                        this.MainViewModel.RefreshOpenData(mode);
                    }

                    this.MainViewModel.HomeViewModel.Refresh();

                    if (this.MainViewModel.OpenProductViewModel != null &&
                        this.MainViewModel.ProductTabSelector != null &&
                        this.MainViewModel.ProductTabSelector.SelectedItem != null)
                    {
                        int productCode = this.MainViewModel.ProductTabSelector.SelectedItem.Code;
                        this.MainViewModel.OpenProductViewModel.ChangeProduct(productCode);
                    }

                    this.MainViewModel.RefreshSideBar();

                    // Applies only to an auth failure that left the user logged out. The tray icon
                    // shows the error, and the login command may run.
                    if (!appModel.IsLoggedIn && isError)
                    {
                        if (this.Icon != null)
                        {
                            this.Icon.LoginError();
                        }

                        // The handle is zero while the main window has no Win32 window.
                        // GW_ENABLEDPOPUP asks for an enabled popup owned by that window, so the
                        // login command is not started while such a popup is open.
                        IntPtr hWnd = new System.Windows.Interop.WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle;
                        if (hWnd != IntPtr.Zero &&
                            Obtato.IxroTo.Win32.WindowManagementNativeMathods.GetWindow(hWnd, IxroTo.Win32.GetWindowCmd.GW_ENABLEDPOPUP) == IntPtr.Zero)
                        {
                            this.MainViewModel.ConfigMenuViewModel.LoginLogoutCommand.Execute();
                        }
                    }
                };

                if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
                {
                    dlg.Invoke();
                }
                else
                {
                    this.MainViewModel.Host.WindowManager.Window.Dispatcher.Invoke(dlg);
                }
            }
        }

        /// <summary>
        /// プロパティが変更されたときに発生します。
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 非同期リフレッシュコールバック
        /// </summary>
        private void AsyncRefreshCallback(IAsyncResult result)
        {
            // Exceptions from the worker surface in EndInvoke and are discarded, so a failed
            // refresh shows only as IsRefreshing returning to false.
            try
            {
                (result.AsyncState as Action<RefreshMode>).EndInvoke(result);
            }
            catch
            {
                // 何もしない
            }
            finally
            {
                // The reset goes through the dispatcher so PropertyChanged fires on the window's
                // thread. Any failure while doing so is ignored.
                try
                {
                    Action dlg = () =>
                    {
                        this.IsRefreshing = false;
                    };

                    if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
                    {
                        dlg.Invoke();
                    }
                    else
                    {
                        this.MainViewModel.Host.WindowManager.Window.Dispatcher.Invoke(dlg);
                    }
                }
                catch
                {
                    // 何もしない
                }
            }
        }

        /// <summary>
        /// The token was issued to the old specification. The communication part requests old-spec
        /// tokens whenever Hanbai 2.2 is installed and records nothing on the token itself.
        /// </summary>
        private static bool IsOldSpec(TokenInfo tokenInfo)
        {
            return ProductUtil.IsInstallHanbai22();
        }

        /// <summary>
        /// トークンリフレッシュ必要かどうか
        /// </summary>
        private bool IsNeedRefreshAccessToken(ExpireCheckResultType expireCheckResult, TokenInfo TokenInfo)
        {
            // 有効期限を確認する再チェック
            if (expireCheckResult > ExpireCheckResultType.AccessTokenBeforeExpired)
            {
                // Relies on enum order: any result declared after AccessTokenBeforeExpired needs a refresh, while
                // AccessTokenBeforeExpired itself does not here.
                return true;
            }

            //汎用受領販売顧客2.2で、認証基盤の情報を所持していない場合はErrorが発生
            if (ProductUtil.IsInstallHanbai22() && !IsOldSpec(TokenInfo))
            {
                return true;
            }

            return false;
        }

    }
}
