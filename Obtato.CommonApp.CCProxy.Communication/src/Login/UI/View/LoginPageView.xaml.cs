/*
 * Code-behind for the login window that hosts the sign-in web page in a WebView2 control. The
 * constructor makes sure the WebView2 runtime is unpacked or throws; on Loaded the control is
 * initialized asynchronously, and when that completes the settings are locked down, a script host
 * object is added and the login URL is loaded. Each navigation is screened: a captured redirect
 * hands the authorization code to Login, link pages are cancelled here and logged as opened in the
 * default browser, and anything else proceeds. Results leave the window only through the view
 * model, whose CloseWindow flag is set on success or error.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Windows;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.Biz;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.Login.Utility;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// LoginPageView.xaml の相互作用ロジック
    /// </summary>
    public partial class LoginPageView : Window
    {
        /// <summary>
        /// ビューモデルを取得します。
        /// </summary>
        private LoginPageViewModel ViewModel => DataContext as LoginPageViewModel;
        /// <summary>
        /// ビジネスロジックを取得します。
        /// </summary>
        private LoginPageBiz LoginPageBiz => ViewModel.LoginPageBiz;
        /// <summary>
        /// ログインページを初期化します。
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        public LoginPageView(LoginPageViewModel viewModel)
        {
            InitializeComponent();
            // DataContext must be set before the runtime check, because LoginPageBiz is read
            // through the view model when an error message is shown.
            this.DataContext = viewModel;

            if (!WebView2RuntimeManager.IsExpandRuntimeAfterExpand())
            {
                // A failed retry yields a message code; an empty code means the failure is thrown
                // without showing anything first.
                var (isSuccess, messageCode) = WebView2RuntimeManager.RetryExpandWebView2Runtime();

                if (!isSuccess)
                {
                    if (!string.IsNullOrEmpty(messageCode))
                    {
                        LoginPageBiz.ShowErrorMessage(messageCode);
                    }

                    // Throwing out of the constructor means the caller never gets a window and
                    // must handle RuntimeExpandException itself.
                    throw new RuntimeExpandException("WebView2フォルダが展開されていません。");
                }
            }

            Header.PreviewMouseLeftButtonDown +=
                (sender, e) =>
                {
                    // Dragging starts from anywhere on the header except the close button, so
                    // pressing that button still reaches its click handling instead of being taken
                    // by DragMove.
                    if (e.Source != this.BtnClose)
                    {
                        DragMove();
                    }
                };
        }

        /// <summary>
        /// ログインページが読み込まれた時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void LoginPageView_Loaded(object sender, RoutedEventArgs e)
        {
            // ログインページ上にマウスが重なっていても、
            // マウスホイールで画面スクロールとズーム処理を
            // 実行できるようにする。
            LoginWebBrowser.Focus();
            // Webブラウザを初期化する。
            InitializeWebBrowser();
        }

        /// <summary>
        /// WebView2の初期化が完了した時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void LoginWebBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // On failure nothing is configured and no page is loaded.
            if (e.IsSuccess)
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"InitializationCompleted：WebView2の初期化処理が正常に行われました。");
                // CoreWebView2 を作成
                var coreWebView2 = ((Microsoft.Web.WebView2.Wpf.WebView2)sender).CoreWebView2;
                // 開発ツールを使用不可にする。
                coreWebView2.Settings.AreDevToolsEnabled = false;
                // ウィンドウ下部のステータスバーを表示しないようにする。
                coreWebView2.Settings.IsStatusBarEnabled = false;
                // マウスホイールによるズーム処理を無効にする。
                coreWebView2.Settings.IsZoomControlEnabled = false;
                // 新しいウィンドウの表示リクエストを受け取った時の処理を登録する。
                coreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
                //// 認証webページにスクリプト オブジェクトを追加
                coreWebView2.AddHostObjectToScript(name: "csClass", new IntegrateJsToCs(obtatoID =>
                {
                    // The page passes the entered ID through the csClass host object; the password
                    // is cleared at the same time, so later calls to InitDisp receive the new ID
                    // with an empty password.
                    ViewModel.InputObtatoID = obtatoID;
                    ViewModel.InputPassword = string.Empty;
                }));

                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"ログインページを開きます。（{ViewModel.LoginWebPage}）");
                // 認証webページ表示
                ((Microsoft.Web.WebView2.Wpf.WebView2)sender).Source = new Uri(ViewModel.LoginWebPage);
            }
        }

        /// <summary>
        /// Webブラウザでの画面遷移が開始した時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void LoginWebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // ビューモデルがnullの場合は中断する。
            if (ViewModel == null)
            {
                // With no view model there is no Biz to screen the URL, so every navigation is
                // refused.
                e.Cancel = true;
                return;
            }

            var webBrowser = (Microsoft.Web.WebView2.Wpf.WebView2)sender;
            // new Uri throws if the requested address is not an absolute URI.
            var redirectedUrl = new Uri(e.Uri);

            // リダイレクトURLを取得できるか確認する。
            if (LoginPageBiz.ExecuteCaptureRedirectURL(
                                            uri: redirectedUrl,
                                            successAct: Login,
                                            errorAct: CloseWindow
                                        ))
            {
                // リダイレクトURLを取得できる場合、ログインを実行する。
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"NavigationStarting：ログイン実行。（{redirectedUrl.ToUrl()}）");
                // When the redirect is captured the navigation is left uncancelled; Login and
                // CloseWindow were handed to the Biz as the success and error callbacks.
                return;
            }

            // リンク情報が記載されたページの場合、フラグが立つ。
            if (LoginPageBiz.OpenLinkPage(redirectedUrl))
            {
                // The log records these as opened in the default browser; cancelling keeps the
                // login page in place in this control.
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"NavigationStarting：既定のブラウザで開きます。（{redirectedUrl.ToUrl()}）");
                // 画面遷移を中断する。
                e.Cancel = true;
                return;
            }

            // Any other URL is allowed to load in the control.
            MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"NavigationStarting：画面遷移します。（{redirectedUrl.ToUrl()}）");
        }

        /// <summary>
        /// Webブラウザでの画面遷移が完了した時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void LoginWebBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Failed navigations skip InitDisp, so the page is left as the browser rendered it.
            if (!e.IsSuccess)
            {
                return;
            }

            // ビューモデルがnullの場合は中断する。
            if (ViewModel == null)
            {
                return;
            }

            // InitDisp gets the control and the current ID and password on every successful
            // navigation, so values set by the csClass callback apply from the next page on.
            var webBrowser = (Microsoft.Web.WebView2.Wpf.WebView2)sender;

            // 画面を初期化する。
            LoginPageBiz.InitDisp(
                                wb: webBrowser,
                                obtatoID: ViewModel.InputObtatoID,
                                password: ViewModel.InputPassword
                            );

            return;
        }

        /// <summary>
        /// 新しいウィンドウの表示リクエストを受け取った時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // 新しいウィンドウの表示リクエストは許可しない。
            e.Handled = true;

            // Handled is already set, so no new window opens on any path; the request either goes
            // to OpenLinkPage or is loaded in this same control.
            var redirectedUrl = new Uri(e.Uri);

            if (LoginPageBiz.OpenLinkPage(redirectedUrl))
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"NewWindowRequested：既定のブラウザで開きます。（{redirectedUrl.ToUrl()}）");
                return;
            }

            // Setting Source starts a normal navigation, so NavigationStarting screens this URL
            // again.
            LoginWebBrowser.Source = redirectedUrl;
            MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, $"NewWindowRequested：画面遷移します。（{redirectedUrl.ToUrl()}）");
        }

        /// <summary>
        /// WebView2のプロセスが失敗した時の処理を行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void CoreWebView2_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
            // Only logs the failure details; the control is not restarted and the window is not
            // closed here.
            MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web,
                "WebView2のプロセスが異常終了しました。\r\n" +
                $"・ProcessFailedKind：{e.ProcessFailedKind}\r\n" +
                $"・Reason：{e.Reason}\r\n" +
                $"・ExitCode：{e.ExitCode}\r\n" +
                $"・ProcessDescription：{e.ProcessDescription}\r\n" +
                $"・FailureSourceModulePath：{e.FailureSourceModulePath}"
                );
        }

        /// <summary>
        /// Webブラウザのプレビューキー押下イベントを行います。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void LoginWebBrowser_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F5 is swallowed so the login page cannot be reloaded from the keyboard.
            if (e.Key == Key.F5)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Webブラウザを初期化します。
        /// </summary>
        public async void InitializeWebBrowser()
        {
            // async void: exceptions cannot reach the caller, so all failures are handled in the
            // catch below.
            try
            {
                MPLogger.Info(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2の初期化処理を開始します。");
                // WebView2に使用する WebView2 ランタイムを取得する。
                var webView2Environment = await WebView2RuntimeManager.GetCoreWebView2EnvironmentAsync();
                // WebView2 を初期化用コントロールで初期化
                await LoginWebBrowser.EnsureCoreWebView2Async(webView2Environment);
                // WebView2のプロセスが失敗した時の処理を登録する。
                LoginWebBrowser.CoreWebView2.ProcessFailed += CoreWebView2_ProcessFailed;
            }
            catch (Exception ex)
            {
                // Any failure, including from the runtime lookup or EnsureCoreWebView2Async, shows
                // MSG1056, records the runtime status as Error and asks the view model to close
                // the window.
                MPLogger.Error(MCodeMain.MCM_LOGIN, MCodeSub.MCS_Web, "WebView2の初期化処理に失敗しました。", ex);
                LoginPageBiz.ShowErrorMessage(Obtato.CommonApp.CCProxy.Communication.Properties.Resources.MSG1056);
                // WebView2ランタイム展開状態をファイルに保存する。
                RuntimeExpandStatusInfo.SaveData(RuntimeExpandStatusInfo.ExpandStatus.Error);
                CloseWindow();
            }
        }

        /// <summary>
        /// インテグレートID認証URLからの応答のリクエストが成功した場合の処理を行います。
        /// </summary>
        /// <param name="authCode">認可コード</param>
        /// <param name="redirectUrl">リダイレクトURL</param>
        private void Login(string authCode, string redirectUrl)
        {
            // Called with the captured authorization code; the view model stores it and raises
            // CloseWindow.
            ViewModel.LoginSuccess(authCode, redirectUrl);
        }

        /// <summary>
        /// このウィンドウを閉じます。
        /// </summary>
        private void CloseWindow()
        {
            // The window is not closed here; only the flag is set, and it reaches observers
            // through PropertyChanged when it changes.
            ViewModel.CloseWindow = true;
        }

        /// <summary>
        /// システム リソースが開放された後、このインスタンスが閉じられたときに発生します。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnClosed(EventArgs e)
        {
            // Disposing releases the WebView2 browser processes; nulling the field keeps a later
            // pass from disposing it twice.
            if (LoginWebBrowser != null)
            {
                LoginWebBrowser.Dispose();
                LoginWebBrowser = null;
            }
            base.OnClosed(e);
        }
    }
}
