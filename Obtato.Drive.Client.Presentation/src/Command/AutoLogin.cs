/*
 * Decides at startup how to log in and records the result for the caller. It first loads the
 * stored user file and stops with an error message if the file is missing or invalid. It then asks
 * LoginChecker whether a session is logged in. If not, or if the check throws, it shows the login
 * dialog through LoginDialogManager; otherwise it runs the Login command with the stored user
 * file. After Execute returns, callers read IsLoginSuccess, ErrorMessage and AutoLoginStatus.
 */
using System;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Presentation.Entity.File;
using static Obtato.Drive.Client.Presentation.Observer.ExternalProcessObserver;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class AutoLogin : CommandBase
    {
        /// <summary>
        /// Result values of the login dialog; AutoLoginStatus is only ever assigned CancelDataSend
        /// here.
        /// </summary>
        public enum Status
        {
            Cancel,
            Login,
            CancelDataSend
        }
        public bool IsLoginSuccess { get; set; }
        public Status AutoLoginStatus { get; set; }
        public string ErrorMessage { get; private set; }

        public override void Execute(object parameter)
        {
            // Both results are reset so that values from an earlier run do not carry over into
            // this one.
            this.IsLoginSuccess = false;
            this.ErrorMessage = "";

            YDUserFile userFile;
            if (!this.GetYDUserFile(out userFile))
            {
                this.ErrorMessage = "サンプルドライブのログイン情報が設定されていない、または、正常に読み込めませんでした。";
                this.IsLoginSuccess = false;
                return;
            }

            // This runs before either branch, so both the dialog path and the silent Login path
            // see the normalized file.
            userFile.NormarizationDummyPassword();   // ダミーパスワードから"*"部分を"X"に正規化しておく

            bool needShowLoginView = this.ValidateShowDialog(userFile);
            if (needShowLoginView)
            {
                ExecuteUserLogin(needShowLoginView);
            }
            else
            {
                this.ExecuteAutoLogin(userFile);
            }
        }

        /// <summary>
        /// Returns true when the dialog is needed: when the checker reports no login, or when
        /// creating or querying the checker throws.
        /// </summary>
        private bool ValidateShowDialog(YDUserFile userFile)
        {
            try
            {
                using (var checker = new LoginChecker())
                {
                    return !checker.IsLoggedIn();
                }
            }
            catch
            {
                return true;
            }
        }

        private void ExecuteUserLogin(bool needShowLoginView)
        {
            // A Cancel result leaves IsLoginSuccess false and AutoLoginStatus unchanged.
            Status status = LoginDialogManager.Execute(null, null, needShowLoginView, false);
            if (status.Equals(Status.Login))
            {
                IsLoginSuccess = true;
            }
            else if (status.Equals(Status.CancelDataSend))
            {
                AutoLoginStatus = Status.CancelDataSend;
            }
        }

        private void ExecuteAutoLogin(YDUserFile userFile)
        {
            Login login = new Login(userFile);
            login.Execute(null);
            this.ErrorMessage = login.ErrorMessage;
            // ※ErrorMessageが存在したらログイン結果がfalseでも取りこぼさない
            this.IsLoginSuccess = string.IsNullOrEmpty(this.ErrorMessage) ? login.IsSuccess : false;
        }

        private bool GetYDUserFile(out YDUserFile userFile)
        {
            // A null result and a file that fails IsValid are both reported as failure.
            userFile = YDUserFile.LoadAndReinitializeFile();
            if (userFile == null || !userFile.IsValid())
            {
                return false;
            }
            return true;
        }
    }
}
