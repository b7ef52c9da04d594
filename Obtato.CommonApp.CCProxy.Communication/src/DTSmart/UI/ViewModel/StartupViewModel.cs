/*
 * Backs a screen shown before start-up that reports whether license authentication, user
 * registration and login to the portal succeeded. The owner calls InitializeLicenseAuth,
 * InitializeLogin and InitializeUserInfo, each delegating to one RelationReady instance. It then
 * calls InitializeFinish, which copies the combined result into fields the screen reads. The IsNo
 * properties instead read RelationReady live, and they are ordered so that only the first failing
 * step reports true. Two commands open the help page and, when not logged in, the MyPage URL in
 * the default browser.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel
{
    /// <summary>
    /// 起動前画面のViewModel
    /// </summary>
    public class StartupViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// プロセスラップオブジェクト 
        /// </summary>
        private IProcessWrapper process = null;

        /// <summary>
        /// 事業者ポータル連携情報.
        /// </summary>
        private IRelationReady relationReady = null;

        /// <summary>
        /// 現在の使用状況
        /// 事業者ポータルの状態に応じて切り替える。
        /// </summary>
        private bool isNowUseVisible = false;

        /// <summary>
        /// キャンセルボタン名をセットする変数
        /// </summary>
        private string strCancelBtnName;

        /// <summary>
        /// 選択された弥生ID
        /// 提供会社様向け
        /// </summary>
        private string targetObtatoIdLabel;

        /// <summary>
        /// 事業者ポータルに接続できない時にスタートアップが選択できるかを保持する
        /// </summary>
        public bool IsSmartReady { get; set; } = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StartupViewModel()
        {
            // コマンド作成
            // 使用方法の表示
            this.HowToUseSmartCommand = new DelegateCommand(o => this.HowToUseSmart());
            // MyPage起動
            this.ShowWebPageCommand = new DelegateCommand(o => this.ShowWebPage());

            this.process = new ProcessWrapper();

            // 事業者ポータル認証情報
            this.relationReady = new RelationReady();
        }

        /// <summary>
        /// ライセンス認証を初期化する
        /// </summary>
        public void InitializeLicenseAuth(nint parent, Action<string> updateMessage)
        {
            // parent is handed on as the owner window handle, and updateMessage receives progress
            // text during the license step.
            this.relationReady.InitializeLicense(parent, updateMessage);
        }

        /// <summary>
        /// ログイン情報を初期化する
        /// trueの場合、ログインに成功している
        /// </summary>   
        public bool InitializeLogin(nint parent)
        {
            this.relationReady.InitializeLogin(parent);
            // The result is read from IsLogin after the call rather than returned by it, so the
            // same flag later drives IsNoLogin and InitializeFinish.
            return this.relationReady.IsLogin;
        }

        /// <summary>
        /// ユーザー情報を初期化する
        /// 選択したユーザーのECCenter連携情報の取得を行う
        /// </summary>
        public void InitializeUserInfo()
        {
            // InitializeFinish later reads IsUserRegistration and ObtatoId from this same
            // RelationReady object.
            this.relationReady.InitializeUserInfo();
        }

        /// <summary>
        /// 処理結果から、ViewModelのプロパティを設定
        /// </summary>   
        public void InitializeFinish()
        {
            // Call after the license, login and user-info steps. IsNowUseVisible, CancelBtnName
            // and TargetObtatoIdLabel raise no change notification, so bindings see only values
            // set before they read them.
            if (this.relationReady.IsLicenseAuth && this.relationReady.IsUserRegistration && this.relationReady.IsLogin)
            {
                this.isNowUseVisible = true;
                // IsSmartReady is a plain auto-property, so like the fields around it, it raises
                // no notification.
                this.IsSmartReady = true;
                this.strCancelBtnName = "キャンセル";
                this.targetObtatoIdLabel = this.relationReady.ObtatoId;
            }
            else
            {
                // Reached when any one of the three checks fails. For example, license and
                // registration true but login false gives IsSmartReady false and the close caption
                // below.
                this.isNowUseVisible = false;
                this.IsSmartReady = false;
                // targetObtatoIdLabel is not cleared here, so it keeps any value from an earlier
                // successful call.
                this.strCancelBtnName = "画面を閉じる";
            }
        }

        /// <summary>
        /// 画面の表示可否。
        /// Boolで記載していたプロパティの値を変更する為のバインディング
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null delegate.
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 現在の状況使用情報
        /// </summary>
        public bool IsNowUseVisible
        {
            get
            {
                return this.isNowUseVisible;
            }
        }

        /// <summary>
        /// 未認証の時、trueを返却
        /// </summary>
        public bool IsNoLicenseAuth
        {
            get
            {
                // Same as negating IsLicenseAuth. It is read live, so it reflects RelationReady
                // even before InitializeFinish runs.
                return this.relationReady.IsLicenseAuth == false ? true : false;
            }
        }

        /// <summary>
        /// 未登録の時、trueを返却
        /// </summary>
        public bool IsNoUserRegistration
        {
            get
            {
                // Reports a missing registration only once the license step has passed. As a
                // result, at most one of IsNoLicenseAuth, IsNoUserRegistration and IsNoLogin is
                // true at a time, and all three are false when every step passed.
                if (this.relationReady.IsLicenseAuth)
                {
                    return this.relationReady.IsUserRegistration == false ? true : false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 未ログインの時、trueを返却
        /// </summary>
        public bool IsNoLogin
        {
            get
            {
                if (this.relationReady.IsLicenseAuth && this.relationReady.IsUserRegistration)
                {
                    return this.relationReady.IsLogin == false ? true : false;
                }
                else
                {
                    return false;
                }
            }
        }

        // 対象のユーザーボタンが表示されているに
        // 事業者ポータル起動のボタンを表示させる
        public bool IsDispMyportalButton
        {
            get
            {
                // Mirrors IsNoLogin, so the portal button shows only when license and registration
                // passed but login did not.
                return IsNoLogin;
            }
        }

        /// <summary>
        /// MyPageのURLを取得し返却
        /// </summary>
        public string MyPageURL
        {
            get
            {
                // A new RegistryManager is built on each read, and the HKLM lookup is given the
                // resource MyPageURL as its defaultValue.
                IRegistryManager manager;
                manager = new RegistryManager();
                return manager.GetFromHKLM<String>(
                    key: Properties.Resources.RegistryKey_DebugServiceURL,
                    valueName: Properties.Resources.Registry_MyPageURL,
                    defaultValue: Properties.Resources.MyPageURL);
            }
        }

        /// <summary>
        /// キャンセルボタンの名前
        /// 未ログイン情報により、文言を変更する
        /// </summary>
        public string CancelBtnName
        {
            get
            {
                return this.strCancelBtnName;
            }
        }

        /// <summary>
        /// 対象ユーザー弥生ID.
        /// 提供会社様向けのため、未表示を想定.
        /// </summary>
        public string TargetObtatoIdLabel
        {
            get
            {
                return this.targetObtatoIdLabel;
            }
        }

        /// <summary>
        /// 使用方法を表示させるコマンド
        /// </summary>
        public ICommand HowToUseSmartCommand { get; set; }

        /// <summary>
        /// 使用方法表示の処理
        /// Webページを開く
        /// </summary>
        private void HowToUseSmart()
        {
            ShowWebHelpByUrl showWebHelpUrl = new ShowWebHelpByUrl();
            // The owner is the main window handle of the current process, not a handle belonging
            // to this screen.
            IntPtr hWnd = Process.GetCurrentProcess().MainWindowHandle;
            showWebHelpUrl.Execute(hWnd, DTSmart.Resources.StaticString.StaticString.HowToUseSmartURL);
        }

        /// <summary>
        /// 事業者ポータルを起動させるコマンド
        /// </summary>
        public ICommand ShowWebPageCommand { get; set; }

        /// <summary>
        /// 事業者ポータル表示の処理
        /// 未ログインの場合、Webページを開く
        /// </summary>
        private void ShowWebPage()
        {
            try
            {
                // When already logged in, the command does nothing.
                if (!this.relationReady.IsLogin)
                {
                    // 既定のブラウザで表示する。
                    // ここでエラーが出た場合は起動失敗のメッセージを返す
                    Uri url = new Uri(this.MyPageURL);
                    // The returned Process is disposed at once without waiting for the browser;
                    // using also accepts a null return.
                    using (System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url.AbsoluteUri)))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged and then shown as MSG1054 owned by the main window;
                // nothing is rethrown.
                Logger.Error("既定のブラウザの起動に失敗しました。", ex);
                IMessageManager messageManager = new MessageManager();
                IntPtr hWnd = Process.GetCurrentProcess().MainWindowHandle;
                messageManager.Show(hWnd, MessageType.ErrorOK, Properties.Resources.MSG1054);
            }
        }
    }
}
