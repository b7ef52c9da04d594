/*
 * Fetches the user account number on a BackgroundWorker when no account info file exists yet,
 * stores it, and reports it through ReceiveAccountCompleted. The work handler builds a license
 * info ID, validates the system date, takes the CUAIF04000 URL from the product's URL list and
 * requests the number. The completed handler turns the outcome into event data and disposes the
 * worker.
 */
using System;
using System.ComponentModel;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.Procedures;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Protect;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Activation;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// ユーザー登録クラスです。
    /// </summary>
    public class UserRegist
    {
        /// <summary>
        /// ネットワーク設定情報を取得します。
        /// </summary>
        private NetworkSettings settings;

        /// <summary>
        /// UserRegistクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="settings">ネットワーク設定情報</param>
        public UserRegist(NetworkSettings settings)
        {
            // Supplies the system date check and URL list endpoints used by the work handler.
            this.settings = settings;
        }

        /// <summary>
        /// イベントを定義します
        /// </summary>
        public event ReceiveAccountNumberCompleteEventHandler ReceiveAccountCompleted;

        #region public メソッド

        /// <summary>
        /// ユーザーアカウント番号を非同期に取得します。
        /// </summary>
        public void AsyncRecieveAccountNumber(ProductInfo productInfo)
        {
            // If the account info file already exists, nothing runs and the event is not raised.
            if (UserRegistration.IsAccountInfoFileExists(productInfo) == false)
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += this.RecieveAccountNumberWork;
                bw.RunWorkerCompleted += this.ReceiveAccountNumberCompleted;
                // productInfo becomes e.Argument in the work handler.
                bw.RunWorkerAsync(productInfo);
            }
        }
        #endregion

        #region イベント発生メソッド

        /// <summary>
        /// ReceiveAccountCompletedイベントを発生させます。
        /// </summary>
        protected virtual void OnReceiveAccountNumberCompleted(ReceiveAccountNumberCompleteEventArgs e)
        {
            if (ReceiveAccountCompleted != null)
            {
                // Runs on the thread that raises RunWorkerCompleted.
                ReceiveAccountCompleted(this, e);
            }
        }

        #endregion

        #region プライベートロジック

        /// <summary>
        /// アカウント番号取得のバックグラウンド処理
        /// </summary>
        private void RecieveAccountNumberWork(object sender, DoWorkEventArgs e)
        {
            ProductInfo productInfo = e.Argument as ProductInfo;

            string licenseInfoID = productInfo.CreateLicenseInfoID();
            // An empty ID stops the work before any server call, as a LicenseException in e.Error.
            if (string.IsNullOrEmpty(licenseInfoID))
            {
                throw new LicenseException("ライセンス情報IDを生成できませんでした。");
            }

            // Exceptions from these server calls are not translated, so they reach the completed
            // handler as e.Error. The product ID here has no fallback value.
            CheckSystemDate.ExecuteService(this.settings.ValidateSysDateService, DateTime.UtcNow);
            int productId = (int)productInfo.GetCurrentGradeDefInfo().ProductID;
            string url = GetUrlList.ExecuteService(ProtectCode.Key, this.settings.AuthUrlListService, productId).CUAIF04000;
            var getAcountNum = GetAccountNum.ExecuteService(url, licenseInfoID);

            // When the server returns no number, nothing is stored and e.Result stays null.
            if (getAcountNum.AccountNum.HasValue)
            {
                UserRegistration.RegistAccountNo(productInfo, (uint)getAcountNum.AccountNum.Value);
                e.Result = getAcountNum.AccountNum.Value;
            }
        }

        /// <summary>
        /// アカウント番号取得の処理終了時の処理
        /// </summary>
        private void ReceiveAccountNumberCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ReceiveAccountNumberCompleteEventArgs args = null;

            // Checked in order: error first, then an int result, and otherwise 0.
            if (e.Error != null)
            {
                args = new ReceiveAccountNumberCompleteEventArgs(e.Error);
            }
            else if (e.Result is int)
            {
                args = new ReceiveAccountNumberCompleteEventArgs((int)e.Result);
            }
            else
            {
                // 0 is reported when no number was received, with HasError false.
                args = new ReceiveAccountNumberCompleteEventArgs(0);
            }

            this.OnReceiveAccountNumberCompleted(args);

            (sender as BackgroundWorker).Dispose();
        }
        #endregion

        /// <summary>
        /// アプリケーションログ
        /// </summary>
        private static YmUtil.Logger logger = new YmUtil.Logger();
    }
}
