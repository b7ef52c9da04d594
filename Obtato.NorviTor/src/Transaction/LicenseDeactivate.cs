/*
 * Runs online license deactivation on a BackgroundWorker and reports through
 * LicenseDeactivateCompleted. The work handler checks the system date and fetches the URL list. It
 * then sends the deactivation request with a license ID and computer name, and on success confirms
 * it and applies the deactivation number. Known failure results become OnlineActivationException
 * in Deactivate mode with a 13028 code. The completed handler wraps any other exception as (13028,
 * 6), raises the event and disposes the worker.
 */
using System;
using System.ComponentModel;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.Procedures;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Properties;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Deactivation;
using Obtato.YmUtil.Toolkit;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// ライセンス認証解除クラスです。
    /// </summary>
    public class LicenseDeactivate
    {
        /// <summary>
        /// ネットワーク設定情報を取得します。
        /// </summary>
        private NetworkSettings settings;

        /// <summary>
        /// LicenseDeactivateクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="settings">ネットワーク情報</param>
        public LicenseDeactivate(NetworkSettings settings)
        {
            // Supplies the system date check and URL list endpoints used by the work handler.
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

            // OnlineLicenseActivateWork here performs the deactivation, and its exceptions reach
            // OnlineLicenseDeactivateCompleted as e.Error.
            backgroundWorker.DoWork += this.OnlineLicenseActivateWork;
            backgroundWorker.RunWorkerCompleted += this.OnlineLicenseDeactivateCompleted;

            // Returns at once, and productInfo becomes e.Argument in the work handler.
            backgroundWorker.RunWorkerAsync(productInfo);
        }

        #endregion

        #region イベント定義

        /// <summary>
        /// 処理終了時の通知を受け取るデリゲートです。
        /// </summary>
        public event LicenseRequestCompletedEventHandler LicenseDeactivateCompleted;

        #endregion

        #region イベント発生メソッド

        /// <summary>
        /// LicenseDeactivateCompletedイベントを発生させます。
        /// </summary>
        protected virtual void OnLicenseDeactivateCompleted(LicenseRequestCompletedEventArgs e)
        {
            // Raised with a null Error when deactivation succeeded.
            if (LicenseDeactivateCompleted != null)
            {
                LicenseDeactivateCompleted(this, e);
            }
        }

        #endregion

        # region プライベートロジック

        /// <summary>
        /// 認証解除情報取得のバックグラウンド処理
        /// </summary>
        private void OnlineLicenseActivateWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the ProductInfo passed to RunWorkerAsync.
            ProductInfo productInfo = e.Argument as ProductInfo;

            // 1) URLを取得
            GetUrlList urlList;

            #region 1) URLを取得

            // 日付の整合性チェック
            try
            {
                // An invalid system date stops the transaction before any URL or deactivation
                // request, as (13028, 1) with M001.
                CheckSystemDate.ExecuteService(this.settings.ValidateSysDateService, DateTime.UtcNow);
            }
            catch (SVResInvalidSystemDateException ex)
            {
                throw new OnlineActivationException(
                    ActivationMode.Deactivate, new MaintenanceCode(13028, 1), Resources.M001, ex);
            }

            // URLリスト取得
            try
            {
                // GetProductID returns 9009 if the grade lookup throws, so the URL list request
                // still goes out.
                int productId = GetProductID(productInfo);
                urlList = GetUrlList.ExecuteService(this.settings.AuthUrlListService, productId);
            }
            catch (SVResponseExceptionBase ex)
            {
                // URL list failures carry the server message ID in M207 and set the contact hint.
                throw new OnlineActivationException(
                    ActivationMode.Deactivate, new MaintenanceCode(13028, 2), string.Format(Resources.M207, ex.MessageID), ex, true);
            }

            #endregion // URLを取得

            // LicenseDeactivationクラスのインスタンス作成
            var service = new LicenseDeactivation(ClientInfo.Instance, productInfo);

            // ライセンスID取得
            string licenseID = service.CreateLicenseID(true);

            // コンピュータ名取得
            string computerName = SystemEnvironment.GetComputerName();

            // 認証解除
            var response = Deactivate.ExecuteService(urlList.CLDIF01040,
                (int)productInfo.ModuleDefInfo.MajorVersion, licenseID, computerName);

            // AuthError and InvalidIdentifer share (13028, 5), and none of the explicit failure
            // cases sets the contact hint.
            switch (response.Result)
            {
                case SVResultDal1001.AuthError:
                case SVResultDal1001.InvalidIdentifer:
                    throw new OnlineActivationException(
                        ActivationMode.Deactivate, new MaintenanceCode(13028, 5), string.Format(Resources.M206, response.Result), null);

                case SVResultDal1001.NoMatchingProduct:
                    throw new OnlineActivationException(
                        ActivationMode.Deactivate, new MaintenanceCode(13028, 7), string.Format(Resources.M206, response.Result), null);

                case SVResultDal1001.MiscalculationCount:
                    throw new OnlineActivationException(
                        ActivationMode.Deactivate, new MaintenanceCode(13028, 3), string.Format(Resources.M206, response.Result), null);

                case SVResultDal1001.MiscalculationOld:
                    throw new OnlineActivationException(
                        ActivationMode.Deactivate, new MaintenanceCode(13028, 4), string.Format(Resources.M206, response.Result), null);

                // Unknown shares the default branch, so any unlisted result with a non-empty
                // deactivation number counts as success.
                case SVResultDal1001.Unknown:
                default:
                    if (string.IsNullOrEmpty(response.DeactivationNumber))
                    {
                        // This uses (13028, 6), the same code the completed handler gives to
                        // unexpected exceptions, so the code alone does not distinguish the two
                        // cases.
                        throw new OnlineActivationException(
                            ActivationMode.Deactivate, new MaintenanceCode(13028, 6), string.Format(Resources.M207, response.Result), null, true);
                    }

                    // Exceptions from the deactivation call and this confirmation are not caught
                    // in this method, so they reach the completed handler. The number is applied
                    // only after the confirmation returns.
                    FixDeactivate.ExecuteService(urlList.CLDIF02040, (int)productInfo.ModuleDefInfo.MajorVersion,
                        licenseID, computerName, response.OnetimeToken);
                    service.ApplyDeactivationNo(response.DeactivationNumber);
                    break;
            }
        }

        /// <summary>
        /// 認証解除情報取得の処理終了時の処理
        /// </summary>
        private void OnlineLicenseDeactivateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The as cast yields null both with no error and with an error of another type, and
            // the second condition separates those cases.
            OnlineActivationException error = e.Error as OnlineActivationException;
            if ((error == null) && (e.Error != null))
            {
                // 想定外の error が上がってきた場合、新しく例外オブジェクトを作成して error にセットする。
                MaintenanceCode rearCode = new MaintenanceCode(13028, 6);
                // An unexpected exception is kept as the inner exception, its code text is placed
                // in M207, and the contact hint is set.
                error = new OnlineActivationException(
                    ActivationMode.Deactivate, rearCode, string.Format(Resources.M207, rearCode.ToString()), e.Error, true);
            }
            OnLicenseDeactivateCompleted(new LicenseRequestCompletedEventArgs(error));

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
                return (int)productInfo.GetCurrentGradeDefInfo().ProductID;
            }
            catch
            {
                // Any exception from the grade lookup yields 9009.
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
}
