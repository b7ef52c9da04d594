/*
 * Runs the portal sign-in: after making sure the per-user application data folders exist, it loads
 * the shared user manager, writes the supplied ID, password and save flag into it, saves it, and
 * then hands the same values to MyPortalLogin. Any exception along the way is logged and turned
 * into false, so a false return covers both a reported sign-in failure and an error.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Suggestion.Log;

namespace Obtato.UserRegistration.Common
{
    /// <summary>
    /// マイポータルログインビジネスを表すクラスです。
    /// </summary>
    public class MyPortalLoginBiz : IMyPortalLoginBiz
    {

        /// <summary>
        /// Holds the process-wide MCUserManagerSigleton instance, the same object MyPortalLogin
        /// writes the credentials into again.
        /// </summary>
        private IMCUserManager mcUserManager;

        private Common.Communicate.WebHttp.IMyPortalLogin MyPortalLogin;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyPortalLoginBiz()
        {
            mcUserManager = MCUserManagerSigleton.Instance;

            MyPortalLogin = new Common.Communicate.WebHttp.MyPortalLogin();
        }

        /// <summary>
        /// マイポータルログイン
        /// </summary>
        public bool Execute(string obtatoID, string password, bool savePass, IntPtr parent)
        {
            try
            {
                // Runs first inside the try, so a failure to create the folders is logged and
                // returns false before any user data is loaded.
                createDirectory();
                // ユーザ情報の取得
                mcUserManager.Load();

                //メッセージセンターにログイン情報設定
                mcUserManager.ObtatoID = obtatoID;
                mcUserManager.Password = password;
                mcUserManager.SavePassword = savePass;

                // ユーザ情報登録
                mcUserManager.Save();

                // マイポータルAPIログイン認証処理
                bool mpLogin = this.MyPortalLogin.Execute(obtatoID, password, savePass, parent);

                return mpLogin;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("MyPortalLoginBiz.Execute Error..");
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);

                Logger.Instance.Error(new MaintenanceCode(61900, 2006), "マイポータルログインエラー", ex);

                return false;
            }
        }

        /// <summary>
        /// Ensures the ApplicationData\Obtato\MessageCenter folder exists, creating the parent
        /// first.
        /// </summary>
        private void createDirectory()
        {
            Action<string> create = p =>
            {
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
            };

            // Builds the path in two steps, e.g. <ApplicationData>\Obtato and then
            // <ApplicationData>\Obtato\MessageCenter, creating each only if it is missing.
            string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appDataDir = Path.Combine(appDataDir, "Obtato");
            create(appDataDir);

            appDataDir = Path.Combine(appDataDir, "MessageCenter");
            create(appDataDir);
        }
    }

}
