/*
 * View model for the login window: keeps the ID and password to fill into the page, the login URL
 * built from the PKCE info, and the flags the view reads when closing. Cancelled starts true and
 * only LoginSuccess clears it, so any other way of closing counts as a cancel. LoginSuccess
 * bundles the authorization code with the PKCE code verifier into AuthCodeInfo for the caller to
 * read afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Command;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.Biz;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel
{
    /// <summary>
    /// ログインページビューのビューモデルクラス
    /// </summary>
    public class LoginPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// プロパティが変更された時のイベントを定義します。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// メッセージボックス
        /// </summary>
        private IMessageManager msgBox;
        /// <summary>
        /// PKCE情報
        /// </summary>
        private PKCEInfoManager pkceInfo;
        /// <summary>
        /// バリデータ
        /// </summary>
        private ICommunicationCenterProcessValidator validator;

        /// <summary>
        /// プロパティの変更を通知処理を実行します。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 閉じるコマンド
        /// </summary>
        public ICommand CloseCommand { get; set; }

        /// <summary>
        /// ウィンドウを閉じるフラグ
        /// </summary>
        private bool closeWindow;
        /// <summary>
        /// ウィンドウを閉じるフラグ
        /// </summary>
        public bool CloseWindow
        {
            get
            {
                return closeWindow;
            }
            set
            {
                // Raising the change only on a real change means setting true twice fires a single
                // notification.
                if (closeWindow != value)
                {
                    closeWindow = value;
                    OnPropertyChanged(nameof(CloseWindow));
                }
            }
        }

        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        /// 親ハンドル
        /// </summary>
        public IntPtr Parent { get; set; }

        /// <summary>
        /// やよいID入力値
        /// </summary>
        public string InputObtatoID { get; set; }
        /// <summary>
        /// パスワード入力値
        /// </summary>
        public string InputPassword { get; set; }

        /// <summary>
        /// 認可コード情報
        /// </summary>
        public AuthCodeInfo AuthCodeInfo { get; private set; }

        /// <summary>
        /// ビジネスロジッククラス
        /// </summary>
        public LoginPageBiz LoginPageBiz { get; private set; }

        /// <summary>
        /// ログインwebページURL
        /// </summary>
        private string loginWebPage;
        /// <summary>
        /// ログインwebページURL
        /// </summary>
        public string LoginWebPage
        {
            get
            {
                return loginWebPage;
            }
            set
            {
                // Unlike the flags, this notifies on every set, even with the same value.
                loginWebPage = value;
                OnPropertyChanged(nameof(LoginWebPage));
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="info">PKCE情報</param>
        public LoginPageViewModel(PKCEInfoManager info, LoginParams loginParams)
        {
            CloseCommand = new DelegateCommand(o => Close());
            msgBox = new MessageManager();
            validator = new CommunicationCenterProcessValidator();
            // Cancelled stays true unless LoginSuccess runs, covering the close button and error
            // closes alike.
            Cancelled = true;
            // Initial ID and password come from loginParams and are later given to InitDisp on
            // each loaded page.
            InputObtatoID = loginParams.ObtatoID;
            InputPassword = loginParams.Password;
            pkceInfo = info;
            LoginPageBiz = new LoginPageBiz();
            // The URL is built once here from the PKCE info; the view loads it after WebView2
            // initializes.
            LoginWebPage = LoginPageBiz.CreateLoginWebPageUrl(info);
        }

        /// <summary>
        /// ログイン成功時の処理を行います。
        /// </summary>
        /// <param name="authCode">認可コード</param>
        /// <param name="redirectUri">リダイレクトURI</param>
        public void LoginSuccess(string authCode, string redirectUri)
        {
            // The verifier comes from the same PKCE info used to build the login URL.
            AuthCodeInfo = new AuthCodeInfo
            {
                AuthCode = authCode,
                CodeVerifier = pkceInfo.CodeVerifier,
                RedirectUri = redirectUri
            };
            // Cancelled is cleared before CloseWindow is raised, so a handler reacting to the
            // close already sees a successful login.
            Cancelled = false;
            CloseWindow = true;
        }

        /// <summary>
        /// 閉じる処理を行います。
        /// </summary>
        private void Close()
        {
            // The warning MSG1002 is shown only when this is neither the communication process nor
            // the user registration process; the window closes as cancelled in every case.
            if (!validator.IsCommunicationProcess)
            {
                if (!ProcessValidator.IsYmUserRegistProcess())
                {
                    msgBox.Show(Parent, MessageType.WarnOK, Resources.MSG1002);
                }
            }

            Cancelled = true;
            CloseWindow = true;
        }
    }
}
