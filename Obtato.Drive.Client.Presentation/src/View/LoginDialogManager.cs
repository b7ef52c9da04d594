/*
 * Runs login for the client and returns an AutoLogin.Status. Execute first tries
 * InitialMyPortalLogin, which only acts when no owner window is given and LoginChecker reports an
 * existing login. After that a loop creates a fresh LoginViewModel on each pass, carrying the
 * previous Result forward, and calls ExecuteMyPortalLogin. That call returns true on success,
 * shows any error message, and either leaves Result at Login to allow a retry or sets Cancel or
 * CancelDataSend to stop. The main window's handle is passed to each login attempt.
 */
using System;
using System.Windows;
using system = System;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;
using Obtato.Drive.Client.Presentation.View.Controls;
using System.Windows.Interop;
using Obtato.Drive.Client.Presentation.Observer;
using static Obtato.Drive.Client.Presentation.Observer.ExternalProcessObserver;

namespace Obtato.Drive.Client.Presentation.View
{
    public static class LoginDialogManager
    {
        public static AutoLogin.Status Execute(Window owner, bool? showInTaskbar, bool? needShowLoginView, bool normalBoot)
        {

            LoginViewModel model = InitialMyPortalLogin(owner, needShowLoginView, normalBoot);
            // A successful initial login returns at once, without entering the loop.
            if (model is not null && model.Result == AutoLogin.Status.Login)
            {
                return AutoLogin.Status.Login;
            }
            // The loop repeats while Result is still Login and the attempt failed. Example: after
            // a cancelled initial attempt, model arrives with Result Cancel; the copy keeps
            // Cancel, the condition fails at once, and Cancel is returned without another login
            // attempt.
            do
            {
                model = CreateViewModel(model, needShowLoginView);
            } while (model.Result == AutoLogin.Status.Login && !ExecuteMyPortalLogin(model, normalBoot));
            return model.Result;
        }

        /// <summary>
        /// 別プロセスでログイン処理を行う
        /// </summary>
        /// <remarks>
        /// アプリケーションの起動が他のサブアプリケーション起動によるケースが考えられるため、
        /// ChildWindowViewのOnInitializedイベントでは行わず、owner=null（ログイン画面の表示）の呼出の最初のほうで行う。
        /// （ショールキーから起動を想定。）
        /// </remarks>
        private static LoginViewModel InitialMyPortalLogin(Window owner, bool? needShowLoginView, bool normalBoot)
        {
            // With an owner window this step is skipped, and Execute goes straight to the loop
            // with a null model.
            if (owner is not null)
            {
                return null;
            }
            LoginViewModel model = null;


            // LoginChecker is disposed when this block ends, whatever the check returns.
            using (var p = new LoginChecker())
            {
                if (p.IsLoggedIn())
                {
                    model = CreateViewModel(model, needShowLoginView);
                    if (ExecuteMyPortalLogin(model, normalBoot))
                    {
                        model.Result = AutoLogin.Status.Login;
                    }
                    else if (model.Result == AutoLogin.Status.Login)
                    {
                        // A failure that left Result at Login means a retry. Returning null makes
                        // Execute start afresh with a new view model whose Result is Login.
                        model = null;
                    }
                }
            }
            return model;
        }

        private static LoginViewModel CreateViewModel(LoginViewModel pastViewModel, bool? needShowLoginView)
        {
            // A null needShowLoginView uses the parameterless constructor; otherwise its value is
            // passed on.
            var newVM = needShowLoginView is null ? new LoginViewModel() : new LoginViewModel((bool)needShowLoginView);
            if (pastViewModel is null)
            {
                // A first view model starts at Login, so the loop makes at least one login
                // attempt.
                newVM.Result = AutoLogin.Status.Login;
                return newVM;
            }

            // Carrying Result over lets a Cancel or CancelDataSend from the previous attempt stop
            // the loop.
            newVM.Result = pastViewModel.Result;
            return newVM;
        }
        private static bool ExecuteMyPortalLogin(LoginViewModel vm, bool normalBoot)
        {
            var login = new Login(vm.YDUserFile);
            login.Execute(GetWindowHandle());
            // Success needs both an empty ErrorMessage and IsSuccess.
            if (string.IsNullOrEmpty(login.ErrorMessage) && login.IsSuccess)
            {
                vm.YDUserFile.SetDummyMyPage();
                return true;
            }
            if (!string.IsNullOrEmpty(login.ErrorMessage))
            {
                // A hyperlink warning is shown only when ErrorLinkUrl parses as an absolute URI;
                // otherwise only the plain message is shown.
                if (string.IsNullOrEmpty(login.ErrorLinkUrl) == false && system.Uri.TryCreate(login.ErrorLinkUrl, UriKind.Absolute, out var url))
                {
                    ObtatoMessages.Instance.WarnWithHyperLink(login.ErrorMessage, login.ErrorLinkMessage, url);
                }
                else
                {
                    ObtatoMessages.Instance.Warn(login.ErrorMessage);
                }
            }

            // コンテナタイプ＋データ送信の場合、データ送信の認証には成功しているが、コンテナファイルを開くためのパスワードは持っていない
            //  ユーザが「キャンセル」を押すと場合、データ送信の認証も取り消しとする
            if (vm.IsNeedInputPasswordWithDataSend)
            {
                // Answering No returns false with Result still Login, so Execute retries the
                // login.
                if (ObtatoMessages.Instance.ShowM903() == MessageBoxResult.No)
                {
                    return false;
                }
                // Any other answer ends the loop with CancelDataSend instead of Cancel.
                vm.Result = AutoLogin.Status.CancelDataSend;
            }
            else
            {
                vm.Result = AutoLogin.Status.Cancel;
            }

            return false;
        }
        private static IntPtr GetWindowHandle()
        {
            // The null-forgiving operator assumes a main window exists when this runs.
            return new WindowInteropHelper(Application.Current.MainWindow!).Handle;
        }

    }
}
