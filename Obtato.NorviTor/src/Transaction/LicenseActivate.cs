/*
 * Runs online license activation on a BackgroundWorker and reports the outcome through
 * LicenseActivateCompleted. The work handler checks the system date with the server and fetches
 * the URL list for the product. It issues a ComID if the client has none, then requests
 * activation, and on success sends a confirmation and applies the activation number. Each known
 * failure is thrown as OnlineActivationException, or its LicenseCountOverException subtype, with a
 * maintenance code. The completed handler wraps any other exception, raises the event with a null
 * error on success and disposes the worker.
 */
using System;
using System.ComponentModel;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.Procedures;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.IxroTo.Properties;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Activation;
using Obtato.YmUtil.Toolkit;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// ライセンス認証クラスです。
    /// </summary>
    public class LicenseActivate
    {
        /// <summary>
        /// ネットワーク設定情報を取得します。
        /// </summary>
        private NetworkSettings settings;

        /// <summary>
        /// LicenseActivateクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="settings">ネットワーク情報</param>
        public LicenseActivate(NetworkSettings settings)
        {
            // Supplies the system date check endpoint and the URL list endpoint used by the
            // background work.
            this.settings = settings;
        }

        #region public メソッド

        /// <summary>
        /// 非同期にトランザクションを実行します。
        /// </summary>
        public void AsyncExecuteTransaction(ProductInfo productInfo)
        {
            // バックグラウンド処理
            BackgroundWorker backgroundWorker = new BackgroundWorker();

            // DoWork runs on a thread-pool thread, and any exception it throws arrives in
            // RunWorkerCompleted as e.Error rather than reaching the caller of
            // AsyncExecuteTransaction.
            backgroundWorker.DoWork += this.OnlineLicenseActivateWork;
            backgroundWorker.RunWorkerCompleted += this.OnlineLicenseActivateCompleted;

            // Returns at once, and productInfo becomes e.Argument in the work handler. Each call
            // creates its own worker, which the completed handler disposes.
            backgroundWorker.RunWorkerAsync(productInfo);
        }

        #endregion

        #region イベント定義

        /// <summary>
        /// 処理終了時の通知を受け取るデリゲートです。
        /// </summary>
        public event LicenseRequestCompletedEventHandler LicenseActivateCompleted;

        #endregion

        #region イベント発生メソッド

        /// <summary>
        /// LicenseActivateCompletedイベントを発生させます。
        /// </summary>
        protected virtual void OnLicenseActivateCompleted(LicenseRequestCompletedEventArgs e)
        {
            // Runs on the thread that raises RunWorkerCompleted, with a null Error when activation
            // succeeded.
            if (LicenseActivateCompleted != null)
            {
                LicenseActivateCompleted(this, e);
            }
        }

        #endregion

        # region プライベートロジック

        /// <summary>
        /// 認証情報取得のバックグラウンド処理
        /// </summary>
        private void OnlineLicenseActivateWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the ProductInfo passed to RunWorkerAsync in AsyncExecuteTransaction.
            ProductInfo productInfo = e.Argument as ProductInfo;

            // 1) URLを取得
            GetUrlList urlList;

            #region 1) URLを取得

            // 日付の整合性チェック
            try
            {
                // The local UTC time is validated before anything else. An invalid-date response
                // becomes maintenance code (13027, 1) with message M001 and no contact hint, so
                // none of the later requests are sent.
                CheckSystemDate.ExecuteService(this.settings.ValidateSysDateService, DateTime.UtcNow);
            }
            catch (SVResInvalidSystemDateException ex)
            {
                throw new OnlineActivationException(
                    ActivationMode.Activate, new MaintenanceCode(13027, 1), Resources.M001, ex);
            }

            // URLリスト取得
            try
            {
                // GetProductID falls back to 9009 if the grade lookup throws, so the URL list is
                // still requested.
                int productId = GetProductID(productInfo);
                // The returned list supplies every endpoint used below, plus the one-time token
                // for ComID issuance.
                urlList = GetUrlList.ExecuteService(ProtectCode.Key, this.settings.AuthUrlListService, productId);
            }
            catch (SVResponseExceptionBase ex)
            {
                // A server-side failure from the URL list call is reported as (13027, 2), with the
                // server message ID in M201 and the contact hint set.
                throw new OnlineActivationException(
                    ActivationMode.Activate, new MaintenanceCode(13027, 2), string.Format(Resources.M201, ex.MessageID), ex, true);
            }

            #endregion // URLを取得

            #region 2) ComIDを取得

            // ComIDが未取得な場合だけ取得する。
            if (ClientInfo.Instance.ComIDFile == null)
            {
                // This runs only when ComIDFile is null. The server's UTC date and number are then
                // stored through InitializeComID before activation starts.
                try
                {
                    var comid = IssueComID.ExecuteService(urlList.CCMIF01000, logger, urlList.OnetimeToken);
                    ClientInfo.Instance.InitializeComID(new ComID(comid.UtcDate, comid.Number));
                }
                catch (SVResponseExceptionBase ex)
                {
                    throw new OnlineActivationException(
                        ActivationMode.Activate, new MaintenanceCode(13027, 3), string.Format(Resources.M201, ex.MessageID), ex, true);
                }
            }

            #endregion // ComIDを取得

            // The finally block runs whether activation succeeds or throws, so InheritedInfo is
            // cancelled in either case once this point is reached.
            try
            {
                // LicenseActivationクラスのインスタンス作成
                var service = new IxroTo.BizLogic.Procedures.LicenseActivation(ClientInfo.Instance, productInfo);

                // インストールID取得
                string installID = service.CreateInstallID(true);

                // コンピュータ名取得
                string computerName = SystemEnvironment.GetComputerName();

                // 認証
                var response = Obtato.NorviTor.Services.Activation.Activate.ExecuteService(urlList.CLAIF01040,
                    (int)productInfo.ModuleDefInfo.MajorVersion, installID, computerName);

                // Every listed result throws. Only the default branch, which treats any unlisted
                // result as success, returns normally.
                switch (response.Result)
                {
                    case SVResultAl1001.AuthError:
                    case SVResultAl1001.InvalidIdentifer:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13027, 9), string.Format(Resources.M206, response.Result), null);

                    // This uses the LicenseCountOverException subtype so that callers can catch a
                    // full license count separately. The message names the compatible OS taken
                    // from the module definition.
                    case SVResultAl1001.FullOfActivationToken:
                        // 利用可能なライセンス数を超えています。
                        {
                            string osName = productInfo.ModuleDefInfo.GetCompatibleOSNameFromGenaration();
                            throw new LicenseCountOverException(
                                ActivationMode.Activate, new MaintenanceCode(13027, 7), string.Format(Resources.M205, osName), null);
                        }

                    case SVResultAl1001.DuplicateProductName:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13027, 10), string.Format(Resources.M206, response.Result), null);

                    case SVResultAl1001.NoActivateOld:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13027, 4), Resources.M014, null);

                    case SVResultAl1001.InvalidDB:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13027, 5), string.Format(Resources.M206, response.Result), null);

                    case SVResultAl1001.InstallIDMissMatch:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13027, 6), string.Format(Resources.M206, response.Result), null);

                    // InvalidSystemDate, OldClient, Change and Unknown use the 13029 group. All
                    // other result failures here use 13027.
                    case SVResultAl1001.InvalidSystemDate:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13029, 2), string.Format(Resources.M206, response.Result), null);

                    case SVResultAl1001.OldClient:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13029, 1), Resources.M212, null);

                    // Change and Unknown are the only response results that set the contact hint.
                    case SVResultAl1001.Change:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13029, 3), string.Format(Resources.M201, response.Result), null, true);

                    case SVResultAl1001.Unknown:
                        throw new OnlineActivationException(
                            ActivationMode.Activate, new MaintenanceCode(13029, 4), string.Format(Resources.M201, response.Result), null, true);

                    default:
                        // An empty activation number throws an InvalidOperationException, which
                        // the completed handler rewraps as (13027, 8).
                        if (string.IsNullOrEmpty(response.ActivationNumber))
                        {
                            throw new InvalidOperationException("認証番号が取得できませんでした。");
                        }

                        // 確定通知
                        FixActivate.ExecuteService(urlList.CLAIF02040, (int)productInfo.ModuleDefInfo.MajorVersion,
                            installID, computerName, response.OnetimeToken);
                        // The number is applied only after FixActivate returns, so a failed
                        // confirmation leaves it unapplied. Exceptions from that call are not
                        // translated here and surface through e.Error.
                        service.ApplyActivationNo(true, response.ActivationNumber);
                        return;
                }
            }
            finally
            {
                // InheritedInfo is optional, and it is cancelled only when present.
                if (productInfo.InheritedInfo != null)
                {
                    productInfo.InheritedInfo.Cancel();
                }
            }
        }

        /// <summary>
        /// 認証情報取得の処理終了時の処理
        /// </summary>
        private void OnlineLicenseActivateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The as cast yields null both when there was no error and when the error has another
            // type, and the second condition separates those two cases.
            OnlineActivationException error = e.Error as OnlineActivationException;
            if ((error == null) && (e.Error != null))
            {
                // 想定外の error が上がってきた場合、新しく例外オブジェクトを作成して error にセットする。
                MaintenanceCode rearCode = new MaintenanceCode(13027, 8);
                // The code text is placed in M201, the original is kept as the inner exception,
                // and the contact hint is set.
                error = new OnlineActivationException(
                    ActivationMode.Activate, rearCode, string.Format(Resources.M201, rearCode.ToString()), e.Error, true);
            }
            // On success error is still null, so listeners see HasError false.
            OnLicenseActivateCompleted(new LicenseRequestCompletedEventArgs(error));

            (sender as BackgroundWorker).Dispose();
        }

        /// <summary>
        /// 製品IDを取得します。
        /// </summary>
        /// <param name="productInfo"></param>
        /// <returns></returns>
        private int GetProductID(ProductInfo productInfo)
        {
            try
            {
                // Any exception from the grade lookup yields 9009 instead of failing the
                // transaction.
                return (int)productInfo.GetCurrentGradeDefInfo().ProductID;
            }
            catch
            {
                // 本来はここには到達しません
                return 9009; // 初期値
            }
        }

        # endregion

        #region プライベート フィールド

        /// <summary>
        /// ロガー
        /// </summary>
        private static YmUtil.Logger logger = new YmUtil.Logger();

        #endregion
    }

    /// <summary>
    /// <see cref="LicenseActivate.LicenseActivateCompleted"/>イベントのデータを提供します。
    /// </summary>
    public class LicenseRequestCompletedEventArgs : EventArgs
    {
        public LicenseRequestCompletedEventArgs(OnlineActivationException error)
        {
            this.Error = error;
        }

        /// <summary>
        /// エラー情報をを取得します。
        /// </summary>
        public OnlineActivationException Error { get; private set; }

        /// <summary>
        /// 処理中にエラーがあったかどうかの情報を取得します。
        /// </summary>
        public bool HasError
        {
            // True only for failures, since success carries a null Error.
            get { return this.Error != null; }
        }
    }
}
