using System;
using System.Threading;
using System.Threading.Tasks;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Properties;
using Obtato.NorviTor.Transaction;
using Obtato.YmUtil;

namespace Obtato.YmActivate.Wizard.Model
{
    /// <summary>
    /// ライセンス認証 (または解除) の画面が行う処理です。製品登録番号の登録と、認証サーバーとのやり取りを
    /// 順に呼び出し、終わるまで待ちます。画面のスレッドから呼ぶときは別スレッドで呼んでください。
    /// </summary>
    public class ActivationWizardModel
    {
        /// <summary>サーバーとのやり取りを待つ時間の上限</summary>
        private static readonly TimeSpan WaitLimit = TimeSpan.FromMinutes(5);

        private static readonly Logger logger = new Logger();

        public ActivationWizardModel(ActivationMode mode, ProductInfo productInfo)
        {
            this.Mode = mode;
            this.ProductInfo = productInfo;
        }

        public ActivationMode Mode { get; private set; }

        public ProductInfo ProductInfo { get; private set; }

        /// <summary>認証の前に製品登録番号の入力が要るかどうか</summary>
        public bool IsNeedObtatoRegNo
        {
            get { return this.Mode == ActivationMode.Activate && this.ProductInfo.GetRegisteredObtatoRegNo() == null; }
        }

        /// <summary>認証せずに体験版として使い続けられるかどうか</summary>
        public bool CanContinueTrial
        {
            get { return this.Mode == ActivationMode.Activate && this.ProductInfo.GetActivateStatus() == ActivateStatus.Trial; }
        }

        /// <summary>最後に失敗した処理のメッセージ (成功したときは null)</summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// 製品登録番号を登録します。番号の確認とお客様登録の確認ができたときだけ登録され、true を返します。
        /// </summary>
        public bool RegistObtatoRegNo(string obtatoRegNo)
        {
            var transaction = new RegistNoAndCheckAccountState(ClientInfo.Instance.NetworkSettings);
            RegistAndCheckCompletedEventArgs result = null;
            using (var done = new ManualResetEvent(false))
            {
                transaction.RegistAndCheckCompleted += (s, e) => { result = e; done.Set(); };
                transaction.AsyncExecuteTransaction(this.ProductInfo, (obtatoRegNo ?? string.Empty).Trim().ToUpperInvariant());
                if (!done.WaitOne(WaitLimit))
                {
                    return Fail(new MaintenanceCode(11202, 1), Resources.M106, null);
                }
            }
            if (result.HasError)
            {
                return Fail(new MaintenanceCode(11202, 2), result.Error.Message, result.Error);
            }
            if (this.ProductInfo.GetRegisteredObtatoRegNo() == null)
            {
                return Fail(new MaintenanceCode(11202, 3), Resources.M106, null);
            }
            this.ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// 認証 (または解除) をサーバーに求めます。サーバーが認めて製品の状態が変わったときだけ true を返します。
        /// </summary>
        public bool Execute()
        {
            LicenseRequestCompletedEventArgs result = null;
            using (var done = new ManualResetEvent(false))
            {
                LicenseRequestCompletedEventHandler completed = (s, e) => { result = e; done.Set(); };
                // 完了の通知が呼び出し元の同期コンテキスト (画面のスレッド) に送られて待ち合わせが止まらないように、
                // 同期コンテキストのないスレッドから始めます。
                if (this.Mode == ActivationMode.Deactivate)
                {
                    var transaction = new LicenseDeactivate(ClientInfo.Instance.NetworkSettings);
                    transaction.LicenseDeactivateCompleted += completed;
                    Task.Run(() => transaction.AsyncExecuteTransaction(this.ProductInfo)).Wait();
                }
                else
                {
                    var transaction = new LicenseActivate(ClientInfo.Instance.NetworkSettings);
                    transaction.LicenseActivateCompleted += completed;
                    Task.Run(() => transaction.AsyncExecuteTransaction(this.ProductInfo)).Wait();
                }
                if (!done.WaitOne(WaitLimit))
                {
                    return Fail(new MaintenanceCode(11203, 1), this.Mode == ActivationMode.Deactivate ? Resources.M107 : Resources.M106, null);
                }
            }
            if (result.HasError)
            {
                var error = result.Error;
                return Fail(error.MaintenanceCode, error.FrameMessage + Environment.NewLine + error.Message, error);
            }

            bool activated = this.ProductInfo.GetActivateStatus().ToProductStartupStatus() == ProductStartupStatus.Activated;
            if (activated == (this.Mode == ActivationMode.Deactivate))
            {
                return Fail(new MaintenanceCode(11203, 2), this.Mode == ActivationMode.Deactivate ? Resources.M107 : Resources.M106, null);
            }
            this.ErrorMessage = null;
            return true;
        }

        private bool Fail(MaintenanceCode code, string message, Exception exception)
        {
            logger.Warn(code, message, exception);
            this.ErrorMessage = message;
            return false;
        }
    }
}
