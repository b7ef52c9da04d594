using System;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client.Center
{
    /// <summary>
    /// 製品からのログインの依頼 (LoginEventSender が送るもの) を受けてログインします。
    /// 依頼の認可コードは共有メモリ (LoginEvent.MMFName_Login) に暗号化して置かれ、
    /// 終わったことは共有メモリ (LoginEvent.MMFName_LoginStatus) の IsFinish で返します。
    /// </summary>
    internal class LoginReciever : IDisposable
    {
        private EventWaitHandle loginEvent;
        private MMFManager statusMemory;
        private TaskWindowManager<InformationWindow> windowManager;

        /// <summary>依頼の受付を始めます。</summary>
        public void Initialize(TaskWindowManager<InformationWindow> windowManager)
        {
            this.windowManager = windowManager;
            this.statusMemory = new MMFManager(LoginEvent.MMFName_LoginStatus);
            this.statusMemory.Setup<LoginEvent.LoginStatus>();
            this.statusMemory.Write(new LoginEvent.LoginStatus { IsFinish = false });

            bool createdNew;
            this.loginEvent = new EventWaitHandle(false, EventResetMode.AutoReset, LoginEvent.LoginEventName, out createdNew);
            var thread = new Thread(() =>
            {
                while (this.loginEvent.WaitOne())
                {
                    this.Recieve();
                }
            });
            thread.IsBackground = true;
            thread.Name = "LoginReciever";
            thread.Start();
        }

        /// <summary>
        /// 依頼を 1 件処理します。ログインの成否にかかわらず IsFinish を立て、
        /// 成否は送り手が共有メモリのログイン状態で確かめます。
        /// </summary>
        internal bool Recieve()
        {
            bool success = false;
            this.statusMemory.Write(new LoginEvent.LoginStatus { IsFinish = false });
            try
            {
                LoginEvent.AuthCodeInfo request;
                using (var requestMemory = new MMFManager(LoginEvent.MMFName_Login))
                {
                    if (!requestMemory.Open())
                    {
                        return false;
                    }
                    request = requestMemory.Read<LoginEvent.AuthCodeInfo>();
                }

                var crypt = CriptPassword.Instance;
                success = AppModel.Singleton.Login(new AuthCodeInfo
                {
                    AuthCode = crypt.DecryptCCPassword(request.AuthCode),
                    CodeVerifier = crypt.DecryptCCPassword(request.CodeVerifier),
                    RedirectUri = crypt.DecryptCCPassword(request.RedirectUri),
                });
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(new MaintenanceCode(61400, 2007), "製品からのログインに失敗しました。", ex);
            }
            finally
            {
                this.statusMemory.Write(new LoginEvent.LoginStatus { IsFinish = true });
            }

            if (success && this.windowManager != null)
            {
                var viewModel = this.windowManager.Window.Dispatcher.Invoke(() => this.windowManager.Window.DataContext) as InformationWindowViewModel;
                if (viewModel != null)
                {
                    this.windowManager.Window.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        viewModel.UpdateLoginUserInfo();
                        viewModel.Refresher.AsyncRefresh(RefreshMode.Manual);
                    }));
                }
            }
            return success;
        }

        public void Dispose()
        {
            if (this.loginEvent != null)
            {
                this.loginEvent.Close();
            }
            if (this.statusMemory != null)
            {
                this.statusMemory.Dispose();
            }
        }
    }
}
