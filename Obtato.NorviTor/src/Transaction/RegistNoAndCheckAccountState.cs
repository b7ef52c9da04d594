/*
 * Decodes and classifies a registration number, then determines its account state asynchronously
 * and reports through RegistAndCheckCompleted. AsyncExecuteTransaction runs RegistObtatoRegNo
 * through delegate BeginInvoke, and the ObtatoRegNoRegister created there is kept in Register.
 * When online, AsyncCallback starts a TimeoutTimer together with an AccountChecker or
 * BlackListChecker that share one AsyncCancelFlag and callback. Otherwise it waits one second and
 * reports directly. Every result passes through RegistStatusCheckCallback, which writes the
 * decoded number and turns a missing register or failed write into an error.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.Procedures;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Properties;
using Obtato.NorviTor.Transaction.RegistObtatoRegNo;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// 登録番号を認証サーバに登録して、登録番号と認証ステータスを取得するクラスです。
    /// </summary>
    public class RegistNoAndCheckAccountState
    {
        /// <summary>
        /// A one-second delay applied before offline results and errors are reported.
        /// </summary>
        private const int OfflineWaitMilliseconds = 1000;
        /// <summary>
        /// Passed to each TimeoutTimer started in AsyncCallback.
        /// </summary>
        private const int TimeoutMilliseconds = 3000;

        /// <summary>
        /// RegistNoAndCheckAccountStateクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="settings">ネットワーク設定情報</param>
        public RegistNoAndCheckAccountState(NetworkSettings settings)
        {
            // Passed on to ObtatoRegNoRegister and to the account and blacklist checkers.
            this.Settings = settings;
        }

        /// <summary>
        /// ネットワーク設定情報を取得します。
        /// </summary>
        private NetworkSettings Settings { get; set; }

        /// <summary>
        /// 登録番号登録クラスのインスタンスを取得します。
        /// </summary>
        private ObtatoRegNoRegister Register { get; set; }

        #region public メソッド

        /// <summary>
        /// 登録番号登録と認証ステータスチェックを行います。
        /// </summary>
        public void AsyncExecuteTransaction(ProductInfo productInfo, string obtatoRegNo)
        {
            // BackgroundWorker だと FaultException<InvalidSystemDateFault> の検知がうまくいかなかったので

            new Func<ProductInfo, string, object[]>(this.RegistObtatoRegNo).BeginInvoke(
                productInfo, obtatoRegNo, AsyncCallback, null);
        }
        #endregion

        #region イベント

        /// <summary>
        /// 登録番号登録と認証チェックが完了したときに呼び出されます。
        /// </summary>
        public event RegistAndCheckCompletedEventHandler RegistAndCheckCompleted;

        /// <summary>
        /// <see cref="RegistAndCheckCompleted"/>イベントを発生させます。
        /// </summary>
        protected virtual void OnRegistAndCheckCompleted(RegistAndCheckCompletedEventArgs e)
        {
            // Raised on whichever thread calls RegistStatusCheckCallback.
            if (RegistAndCheckCompleted != null)
            {
                RegistAndCheckCompleted(this, e);
            }
        }

        #endregion

        #region プライベートロジック

        /// <summary>
        /// Runs on a thread-pool thread, and decoding exceptions are rethrown by EndInvoke in
        /// AsyncCallback. The inputs are returned with the result so the callback can recover them.
        /// </summary>
        private object[] RegistObtatoRegNo(ProductInfo productInfo, string obtatoRegNo)
        {
            this.Register = new ObtatoRegNoRegister(this.Settings, productInfo, obtatoRegNo);

            RegistResult result = this.Register.DecodeObtatoRegNoAndGetRegistResult();

            return new object[] { productInfo, obtatoRegNo, result };
        }

        private void AsyncCallback(IAsyncResult ar)
        {
            try
            {
                // With delegate BeginInvoke, the IAsyncResult is a remoting AsyncResult, and its
                // AsyncDelegate is the Func needed to call EndInvoke.
                var asyncResult = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
                // EndInvoke rethrows any exception from RegistObtatoRegNo, which sends it to the
                // catch below.
                object[] objParamArray = ((Func<ProductInfo, string, object[]>)asyncResult.AsyncDelegate).EndInvoke(ar);

                // The indexes follow the order of the array built in RegistObtatoRegNo.
                ProductInfo productInfo = (ProductInfo)objParamArray[0];
                string obtatoRegNo = (string)objParamArray[1];
                var registStatus = (RegistResult)objParamArray[2];

                // When online and the result is Waiting, the account check starts alongside the
                // timer. Both use the same cancel flag and callback.
                if (ClientInfo.Instance.NetworkSettings.IsOnline != false && registStatus == RegistResult.Waiting)
                {
                    var cancelFlag = new AsyncCancelFlag();
                    var timeoutTimer = new TimeoutTimer(TimeoutMilliseconds, true, RegistResult.UnknownAccount, this.RegistStatusCheckCallback);
                    var accountChecker = new AccountChecker(
                        this.Settings, productInfo, obtatoRegNo, this.RegistStatusCheckCallback);
                    timeoutTimer.StartAsync(cancelFlag);
                    accountChecker.StartAsync(cancelFlag);
                }
                else if (ClientInfo.Instance.NetworkSettings.IsOnline != false && registStatus == RegistResult.SecondOrLater)
                {
                    // For SecondOrLater, the serial number and account info are cleared before the
                    // blacklist check starts.
                    productInfo.ClearSerialNoAndAccountInfo();
                    var cancelFlag = new AsyncCancelFlag();
                    var timeoutTimer = new TimeoutTimer(TimeoutMilliseconds, false, RegistResult.SecondOrLater, this.RegistStatusCheckCallback);
                    var blackListChecker = new BlackListChecker(
                        this.Settings, productInfo, obtatoRegNo, this.RegistStatusCheckCallback);
                    timeoutTimer.StartAsync(cancelFlag);
                    blackListChecker.StartAsync(cancelFlag);
                }
                else
                {
                    // This branch is reached offline, or online with Registted. Waiting becomes
                    // UnknownAccount because no account check runs here.
                    if (registStatus == RegistResult.Waiting)
                    {
                        registStatus = RegistResult.UnknownAccount;
                    }

                    // The delay runs on the callback thread before reporting.
                    Thread.Sleep(OfflineWaitMilliseconds);
                    this.RegistStatusCheckCallback(
                        new RegistAndCheckCompletedEventArgs(registStatus, false));
                }
            }
            catch (Exception ex)
            {
                // Errors are also reported after the one-second delay, with RegistResult
                // OtherError and HasError true.
                Thread.Sleep(OfflineWaitMilliseconds);
                this.RegistStatusCheckCallback(new RegistAndCheckCompletedEventArgs(ex));
            }
        }

        /// <summary>
        /// 登録番号の登録と認証チェックが完了したときのコールバック
        /// </summary>
        /// <param name="e">認証チェック結果</param>
        private void RegistStatusCheckCallback(RegistAndCheckCompletedEventArgs e)
        {
            string message = "検証されていないContoso製品登録番号を登録しようとしました。";
            // A result without an error is reported only if the decoded number could be written.
            // Otherwise a warning is logged, and the event receives an ArgumentException error
            // instead.
            if (e.HasError == false)
            {
                if (this.Register != null)
                {
                    if (this.Register.WriteDecodedObtatoRegNo() == false)
                    {
                        // (11201, 1) marks the case where nothing was decoded.
                        logger.Warn(
                            new MaintenanceCode(11201, 1), message);
                        e = new RegistAndCheckCompletedEventArgs(new ArgumentException(message));
                    }
                }
                else
                {
                    // (11201, 2) marks the case where no register was created.
                    logger.Warn(
                        new MaintenanceCode(11201, 2), message);
                    e = new RegistAndCheckCompletedEventArgs(new ArgumentException(message));
                }
            }
            // Error results are passed on unchanged, without writing anything.
            this.OnRegistAndCheckCompleted(e);
        }
        #endregion

        /// <summary>
        /// アプリケーションログ
        /// </summary>
        private static readonly YmUtil.Logger logger = new YmUtil.Logger();
    }
}
