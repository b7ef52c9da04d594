/*
 * Reloads the main window's data from model state; the detect variant first re-checks or renews
 * the login. AsyncRefresh and AsyncRefreshDetect set IsRefreshing and start Refresh or
 * RefreshDetect through the delegate's BeginInvoke. AsyncRefreshCallback then calls EndInvoke and
 * clears IsRefreshing. Both refresh methods wrap their work in one action run synchronously on the
 * window's dispatcher, so the worker thread only waits. The order is fixed: common module data,
 * login, product tabs, tab selection, messages, open data, home, toolbar and side bar.
 */
using System;
using System.ComponentModel;
using System.Windows;

using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.MessageCenter.Client.Center;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.Model.Product;
using Obtato.MessageCenter.Client.Model.WebModel.Argument;
using Obtato.MessageCenter.Client.Model.WebModel.Result;
using Obtato.MessageCenter.Client.Model.WebModel.WebModel;
using System.Windows.Interop;
using Obtato.IxroTo.Win32;

namespace Obtato.MessageCenter.Client.ViewModel
{
    /// <summary>
    /// データ更新処理です。
    /// </summary>
    internal class Refresher : INotifyPropertyChanged
    {
        #region メンバ変数

        /// <summary>
        /// 更新処理中フラグ
        /// </summary>
        private bool isRefreshing;

        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mainViewModel">メインウィンドウのビューモデル</param>
        public Refresher(InformationWindowViewModel mainViewModel)
        {
            // Every refresh path reads from this view model; if it is null, both refresh methods
            // do nothing.
            MainViewModel = mainViewModel;
        }

        /// <summary>
        /// メインウィンドウのビューモデルを取得します。
        /// </summary>
        public InformationWindowViewModel MainViewModel { get; private set; }

        /// <summary>
        /// ログイン情報(モデルに)
        /// </summary>
        private IAppModel appModel
        {
            get{
                // Resolved from the singleton on each access, not cached; mcUserManager and
                // mmfManager work the same way.
                return AppModel.Singleton;
            }
        }

        /// <summary>
        /// マイポータルユーザ管理(モデル)
        /// </summary>
        private IMCUserManager mcUserManager
        {
            get
            {
                return MCUserManagerSigleton.Instance;
            }
        }

        /// <summary>
        /// 共有メモリ管理(モデル)
        /// </summary>
        private IMMFManager mmfManager
        {
            get
            {
                return MMFManagerSigleton.Instance;
            }
        }


        /// <summary>
        /// プロパティ変更時イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// タスクアイコン管理
        /// </summary>
        public  TaskIconManager Icon { get; set; }
        #region 公開メソッド


        /// <summary>
        /// 非同期更新処理を開始します。
        /// </summary>
        /// <param name="mode">更新モード</param>
        /// <returns>更新結果</returns>
        public IAsyncResult AsyncRefresh(RefreshMode mode)
        {
            // Set on the caller's thread before the work is queued, so a bound view sees the busy
            // state at once. It is reset only in AsyncRefreshCallback.
            this.IsRefreshing = true;
            var act = new Action<RefreshMode>(this.Refresh);
            // The delegate itself is the async state, so the callback can cast it back and call
            // EndInvoke. The returned IAsyncResult lets callers wait for completion.
            return act.BeginInvoke(mode, this.AsyncRefreshCallback, act);
        }


        /// <summary>
        /// 非同期更新処理を開始します。
        /// </summary>
        /// <param name="mode">更新モード</param>
        /// <returns>更新結果</returns>
        public IAsyncResult AsyncRefreshDetect(RefreshMode mode)
        {
            // Same path as AsyncRefresh, with RefreshDetect as the work.
            this.IsRefreshing = true;
            var act = new Action<RefreshMode>(this.RefreshDetect);
            return act.BeginInvoke(mode, this.AsyncRefreshCallback, act);
        }


        /// <summary>
        /// 更新処理中フラグを取得/設定します。
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return this.isRefreshing;
            }
            set
            {
                this.isRefreshing = value;
                // PropertyChanged is raised on every set, even when the value does not change.
                this.OnPropertyChanged("IsRefreshing");
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// データを更新します。
        /// </summary>
        /// <param name="mode">更新モード</param>
        private void Refresh(RefreshMode mode)
        {
            // With no main view model or no product tab data, nothing is refreshed, but the
            // callback still clears IsRefreshing.
            if (this.MainViewModel != null &&
               this.MainViewModel.ProductTabData != null)
            {
                Action action = () =>
                    {
                        if (this.MainViewModel.CommonModuleData != null)
                        {
                            this.MainViewModel.CommonModuleData.Refresh();
                        }

                        // ログイン情報更新
                        this.MainViewModel.UpdateLoginInfo();

                        this.MainViewModel.ProductTabData.Refresh();

                        this.MainViewModel.ResetTabSelectItem();

                        // The selection is reset first, and the selector is then rebuilt from the
                        // Items list produced by ProductTabData.Refresh just above.
                        this.MainViewModel.ProductTabSelector.Reset(this.MainViewModel.ProductTabData.Items);

                        // 製品分類一覧設定
                        this.MainViewModel.ProductTabData.GetProductCategories();

                        // ログイン情報が前状態と変更が無かった場合。
                        if (this.MainViewModel.ClearMessage())
                        {
                            // Messages are reloaded only when ClearMessage returns true; otherwise
                            // they are left as they are.
                            this.MainViewModel.RefreshMessage(mode);
                        }

                        this.MainViewModel.RefreshOpenData(mode);

                        // ホーム更新
                        this.MainViewModel.HomeViewModel.Refresh();
                        // ツールバー更新
                        if (this.MainViewModel.OpenProductViewModel != null && this.MainViewModel.ProductTabSelector != null && this.MainViewModel.ProductTabSelector.SelectedItem != null)
                        {
                            
                            // Points the toolbar at the product still selected after the selector
                            // reset. It is skipped on the home view, where SelectedItem is null.
                            int targetProduct = this.MainViewModel.ProductTabSelector.SelectedItem.Code;
                            this.MainViewModel.OpenProductViewModel.ChangeProduct(targetProduct);
                        }
                        // 左メニュー情報
                        this.MainViewModel.RefreshSideBar();
                    };
                // Invoke is synchronous, so when called from the BeginInvoke worker it blocks that
                // thread until the action finishes on the UI thread. EndInvoke in the callback
                // therefore returns only after the UI work is done. CheckAccess avoids invoking
                // onto the thread that is already running.
                if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
                {
                    action();
                }
                else
                {
                    this.MainViewModel.Host.WindowManager.Window.Dispatcher.Invoke(action);
                }
            }
        }

        /// <summary>
        /// リフレッシュ処理（SSO判定有）
        /// </summary>
        /// <param name="mode"></param>
        private void RefreshDetect(RefreshMode mode)
        {
            // Same guard as Refresh: without a main view model and product tab data, no login
            // check or refresh happens.
            if (this.MainViewModel != null && this.MainViewModel.ProductTabData != null)
            {
                Action action = () =>
                {
                    // マイポータル情報をメモリから更新
                    if (this.MainViewModel.CommonModuleData != null)
                    {
                        this.MainViewModel.CommonModuleData.Refresh();
                    }

                    // マイポータルユーザ情報の更新
                    mcUserManager.Load();
                    
        
                    // 取得結果
                    WAStatusCode apiResult = WAStatusCode.Sussess;
                    //エラー(同時ログイン)フラグ
                    bool errorFlg = false;
                    // Set only when stored login data is cleared after a failed renewal; it
                    // decides below whether messages are cleared before being reloaded.
                    bool passwordError = false;
                    // 未ログイン
                    if (!appModel.IsLoggedIn)
                    {
                        // ID・パスワードが保存されていたら
                        if ( !string.IsNullOrEmpty(mcUserManager.ObtatoID) && !string.IsNullOrEmpty(mcUserManager.Password))
                        {
                            // SSO処理
                            if (appModel.Login(mcUserManager.ObtatoID, mcUserManager.Password, mcUserManager.SavePassword))
                            {
                                // After a successful SSO login, the plain Refresh runs with Manual
                                // mode whatever mode was passed in, and the rest of this action is
                                // skipped.
                                this.Refresh(RefreshMode.Manual);
                                return;
                            }
                            else
                            {
                                // A failed login copies the model's LoginStatus into apiResult,
                                // but errorFlg and passwordError stay false. Without a stored ID
                                // and password, apiResult stays Sussess.
                                apiResult = appModel.LoginStatus;
                            }

                        }
                    }
                    // ログイン済
                    else
                    {
                        // The user ID comes from the current login, but the password comes from
                        // the saved user data; both feed the token request below.
                        var uid = appModel.LoginInfo.ObtatoId;
                        var pass = mcUserManager.Password;
                        var isReLogin = false;

                        IAtExpireCheckBiz _atExpireCheckBiz = new AtExpireCheckBiz();


                        // The remote check runs only when ExpirationDate returns true. Otherwise
                        // apiResult stays Sussess and isReLogin false, so the loop below requests
                        // a new token with the ID and password.
                        if (_atExpireCheckBiz.ExpirationDate(appModel.LoginInfo.AccessTokenInfo))
                        {
                            // There are up to five attempts, 2 seconds apart. A success breaks
                            // before the sleep, and the last failure does not wait, so five
                            // failures wait 8 seconds in total.
                            for (int i = 0; i < 5; i++)
                            {
                                Logger.Instance.Info(new MaintenanceCode(80000, 11), string.Format("マイポータル更新処理 アクセストークン有効期限チェック：{0}回目", (i + 1)), null);

                                var executeResult = _atExpireCheckBiz.Execute(appModel.LoginInfo.AccessTokenInfo);

                                // 処理が成功なら有効期限の確認
                                if (executeResult.Status)
                                {
                                    // isReLogin is set only when the check succeeds and
                                    // ExpirationDateTwohoursAgo also returns true; the loop below
                                    // then reuses the current token instead of requesting one.
                                    if (executeResult.TokenExpire.IsSuccess && _atExpireCheckBiz.ExpirationDateTwohoursAgo(appModel.LoginInfo.AccessTokenInfo))
                                    {
                                        isReLogin = true;
                                    }
                                    //一応結果が残らないように
                                    apiResult = WAStatusCode.Sussess;
                                    break;
                                }
                                else
                                {
                                    // A failure keeps its mapped status. If all five attempts
                                    // fail, that status remains and the re-authentication below is
                                    // skipped.
                                    apiResult = WebApiErrorUtil.GetWAStatusCode(executeResult.ErrorType);
                                }
                                if (i < 4) System.Threading.Thread.Sleep(2000);
                            }
                        }

                        if (apiResult == WAStatusCode.Sussess)
                        {
                            // retryData marks that a token is in hand; once set, later attempts
                            // skip the token request and retry only the login-info call. For
                            // example, if the token arrives on attempt 1 but GetLoginInfoBiz
                            // fails, attempt 2 calls only GetLoginInfoBiz.
                            bool retryData = false;
                            AccessTokenInfo newAccessInfo = new AccessTokenInfo();
                       
                            for (var retry = 0; retry < 5; retry++)
                            {
                                // Each attempt is logged with code 80000/10 and its number, 1 to
                                // 5.
                                Logger.Instance.Info(new MaintenanceCode(80000, 10), string.Format("マイポータル更新処理 再認証：{0}回目", (retry + 1)), null);

                                if (!retryData)
                                {
                                    if (!isReLogin)
                                    {
                                        //// 認証処理
                                        var atResult = ((IGetAccessTokenBiz)new GetAccessTokenBiz()).Execute(uid, pass);
                                        // An OK status maps to Sussess; any other status is mapped
                                        // from its ErrorType through WebApiErrorUtil.
                                        apiResult = atResult.UniIDAuthInfo.Status == StatusType.OK ?
                                                WAStatusCode.Sussess :
                                                WebApiErrorUtil.GetWAStatusCode(atResult.UniIDAuthInfo.ErrorType);
                                        if (apiResult == WAStatusCode.Sussess)
                                        {
                                            newAccessInfo = atResult.AccessTokenInfo;
                                            retryData = true;
                                        }
                                    }
                                    else
                                    {
                                        newAccessInfo = appModel.LoginInfo.AccessTokenInfo;
                                        retryData = true;
                                    }
                                }
                                //// 認可判定
                                if (apiResult == WAStatusCode.F_401_002)
                                {
                                    // 認可許可エラー
                                    break;
                                }
                                // An F_401_002 from the token request stops the loop before this
                                // call. An F_401_002 from this call stops it at the start of the
                                // next attempt, after the 2-second wait.
                                if (retryData) {
                                    var loginInfoResult = ((IGetLoginInfoBiz)new GetLoginInfoBiz()).Execute(newAccessInfo, uid, pass);
                                    apiResult = loginInfoResult.UniIDAuthInfo.Status == StatusType.OK ?
                                        WAStatusCode.Sussess :
                                        WebApiErrorUtil.GetWAStatusCode(loginInfoResult.UniIDAuthInfo.ErrorType);
                                    if (apiResult == WAStatusCode.Sussess)
                                    {
                                        ((ISetLoginInfoBiz)new SetLoginInfoBiz()).Execute(loginInfoResult);
                                        // Success saves the new login info and leaves apiResult at
                                        // Sussess, so the clearing block below is skipped.
                                        break;
                                    }

                                }
                                
                                // This is reached after every failed attempt but the last, so five
                                // failures add 8 seconds of waiting.
                                if (retry < 4) System.Threading.Thread.Sleep(2000);
                            }
                        }

                        // 有効期限チェック失敗でアクセストークン更新失敗時に保持情報を削除する
                        if (apiResult != WAStatusCode.Sussess && !_atExpireCheckBiz.ExpirationDate(appModel.LoginInfo.AccessTokenInfo))
                        {
                            // ログイン情報をモデルDBから削除
                            ((ISetLoginInfoBiz)new SetLoginInfoBiz()).Clear();
                            // This block runs only when renewal failed and ExpirationDate now
                            // returns false. The failing status is kept in LoginStatus.
                            appModel.LoginStatus = apiResult;



                            passwordError = true;


                            // Only F_401_002 sets errorFlg, which can later open the login dialog;
                            // other failures only clear the stored data.
                            if (apiResult == WAStatusCode.F_401_002)
                            {
                                errorFlg = true;
                                if (Icon !=null)
                                {
                                    Icon.LoginErrFlg =true; 
                                }
                            }

                        }
                    }
                    //製品情報をメモリから再設定
                    this.MainViewModel.ProductTabData.Refresh();

                    //製品情報に基づいて、リストの製品数を変更
                    this.MainViewModel.ResetTabSelectItem();

                    this.MainViewModel.ProductTabSelector.Reset(this.MainViewModel.ProductTabData.Items);

                    // 製品分類一覧設定
                    this.MainViewModel.ProductTabData.GetProductCategories();

                    // エラー判断用
                    if (passwordError)
                    {
                        // ssoでログインに失敗しただけならお知らせを消去しない
                        if (this.MainViewModel.ClearMessage())
                        {
                            // Once stored login data has been cleared, messages are reloaded only
                            // if ClearMessage returns true. In every other case they are reloaded
                            // without calling ClearMessage.
                            this.MainViewModel.RefreshMessage(mode);
                        }
                    }
                    else
                    {
                        this.MainViewModel.RefreshMessage(mode);
                    }

                    if (Icon != null)
                    {
                        Icon.LoginErrFlg = false;
                    }

                    // Open data is skipped only when a session exists and apiResult ended in a
                    // failure status. Without stored credentials, apiResult stays Sussess and open
                    // data is refreshed.
                    if (apiResult == WAStatusCode.Sussess || !appModel.IsLoggedIn)
                    {
                        this.MainViewModel.RefreshOpenData(mode);

                        
                    }

                    // ホーム更新
                    this.MainViewModel.HomeViewModel.Refresh();
                    // ツールバー更新
                    if (this.MainViewModel.OpenProductViewModel != null && this.MainViewModel.ProductTabSelector != null && this.MainViewModel.ProductTabSelector.SelectedItem != null)
                    {
                        int targetProduct = this.MainViewModel.ProductTabSelector.SelectedItem.Code;
                        this.MainViewModel.OpenProductViewModel.ChangeProduct(targetProduct);

                    }
                    // 左メニュー情報
                    this.MainViewModel.RefreshSideBar();

                    // 未ログインで認証NG
                    if (!appModel.IsLoggedIn & errorFlg)
                    {
                        // マイポータル起動アイコン変更
                        if (Icon != null)
                        {
                            // Both conditions are evaluated with non-short-circuit &. errorFlg is
                            // set only in the logged-in branch, so this runs only if IsLoggedIn
                            // reads false by this point.
                            Icon.LoginError();
                        }
                        // ガイド表示中の場合はログイン画面をガイド表示終了後に表示されるよう設定
                        if (this.MainViewModel.IsShowingAnyGuide)
                        {
                            // While a guide is showing, the login dialog is deferred by setting
                            // IsShowLoginDialog instead of opening it now.
                            this.MainViewModel.IsShowLoginDialog = true;
                        }
                        else
                        {
                            // アクティブウィンドウに自動表示させたモーダルダイアログがない場合（マウス操作中にモーダルダイアログを表示させない対応）
                            var helper = new WindowInteropHelper(System.Windows.Application.Current.MainWindow);
                            IntPtr hWnd = helper.Handle;
                            // GetWindow with GW_ENABLEDPOPUP returns zero when the main window has
                            // no enabled popup such as a modal dialog, and only then does the
                            // login command run. A zero main window handle skips it as well.
                            if (hWnd != IntPtr.Zero && (WindowManagementNativeMathods.GetWindow(hWnd, GetWindowCmd.GW_ENABLEDPOPUP) == IntPtr.Zero))
                            {
                                //ユーザーが操作していない時はログイン画面表示
                                this.MainViewModel.ConfigMenuViewModel.LoginLogoutCommand.Execute();
                            }
                        }
                    }
                };
                // Same dispatcher handoff as in Refresh. When the SSO branch calls Refresh from
                // inside this action, Refresh runs its own action directly because CheckAccess
                // already passes.
                if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
                {
                    action();
                }
                else
                {
                    this.MainViewModel.Host.WindowManager.Window.Dispatcher.Invoke(action);
                }
            }
        }

        /// <summary>
        /// プロパティ変更時のイベント通知
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 非同期処理のコールバックです。
        /// </summary>
        /// <param name="result">非同期処理回答</param>
        private void AsyncRefreshCallback(IAsyncResult result)
        {
            // EndInvoke rethrows any exception from Refresh or RefreshDetect. It is swallowed here
            // so the finally still clears IsRefreshing.
            try
            {
                (result.AsyncState as Action<RefreshMode>).EndInvoke(result);
            }
            catch
            {
            }
            finally
            {
                try
                {
                    Action action = () =>
                    {
                        this.IsRefreshing = false;
                    };
                    // The flag is reset on the dispatcher thread because this callback runs on the
                    // worker thread. If reaching the window throws, the exception is swallowed and
                    // IsRefreshing can stay true.
                    if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
                    {
                        action();
                    }
                    else
                    {
                        this.MainViewModel.Host.WindowManager.Window.Dispatcher.Invoke(action);
                    }
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}
