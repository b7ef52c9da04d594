/*
 * Runs one SMART cloud integration on a background single-threaded apartment (STA) worker thread
 * while the calling thread shows a waiting dialog. The worker takes either the browser flow
 * (SmartRelation) or the desktop flow (SmartDesktop). Both flows wait for the dialog's window
 * handle, get an access token, send the initial accounting settings and optional department
 * (bumon) settings, and then use a polling key to poll until data can be downloaded. The
 * waitingManager and smartOperationResult fields are shared between the two threads: the worker
 * drives the dialog and fills in the result, and Execute returns the result only after joining the
 * worker. A user cancel anywhere surfaces as a RelationException with no error code, and each flow
 * turns that into an Abort result.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.YmActivateProxy.Managed;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting
{
    using Logger = Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility.Logger;

    /// <summary>
    /// 待機処理ワークフロー
    /// </summary>
    public class WaitingWorkflow : IWaitingWorkflow
    {
        /// <summary>
        /// TargetService
        /// </summary>
        private static readonly string TargetService = "SMART";

        /// <summary>
        /// EffectTime
        /// </summary>
        private static readonly string EffectTime = "1080";

        /// <summary>
        /// PollingTime[ms]
        /// </summary>
        private static readonly int PollingTime = 10000;

        /// <summary>
        /// RetryPollingCnt
        /// </summary>
        private static readonly int RetryPollingCnt = 15;

        /// <summary>
        /// AI推論状態チェック時間[ms]
        /// </summary>
        private static readonly int ReasoningCheckTime = 30000;

        /// <summary>
        /// AI推論状態チェック時に、ユーザーによるキャンセル有無をチェックする時間間隔[ms]
        /// </summary>
        private static readonly int ReasoningCancelCheckTime = 100;

        /// <summary>
        /// AI推論状態の取得失敗を許容する回数
        /// </summary>
        private static readonly int RetryReasoningCnt = 6;

        /// <summary>
        /// 事業所名不一致チェックをサポートしているバージョン
        /// </summary>
        private static readonly Version OfficeNameMismatchSupportedVersion = new Version("25.1.0");

        /// <summary>
        /// 待機中ダイアログ管理クラス
        /// </summary>
        private WaitingDialogManager waitingManager;

        /// <summary>
        /// SMART処理結果
        /// </summary>
        private SmartOperationResult smartOperationResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitingWorkflow()
        {
            // The default result is Error with no code and an empty path list. The flows overwrite
            // only the fields they touch, so several desktop abort paths return with these
            // defaults apart from ResultType.
            this.smartOperationResult = new SmartOperationResult()
            {
                //処理結果初期値
                ResultType = ResultType.Error,
                ResultCode = null,
                ResultMessage = null,
                SmartDataPathList = new string[0],
                SmartDataPathNum = 0,
                DSGuidError = false,
                Rerun = false,
                ChangeDSGuid = false
            };
        }

        /// <summary>
        /// SMART連携
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <param name="url">URL</param>
        /// <param name="jsonDataPath">ストックデータのパス</param>
        /// <param name="jigyoshoToken">DSGUIDV2文字列(ickc\\でくくった文字列)</param>
        /// <param name="optionString">SMARTオプション情報</param>
        /// <param name="bumonDataPath">部門データのパス</param>
        /// <returns>SMART処理結果</returns>
        public SmartOperationResult Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken,
            SmartOperationOption optionString = null, string bumonDataPath = null)
        {
            // Execute starts the worker thread, shows the waiting dialog on this thread, and joins
            // the worker before it returns whatever the worker wrote into smartOperationResult.
            Logger.Info("SMART連携開始");

            // The shared caption is set before any dialog or message box is created, so all of
            // them show the same title.
            MessageCaption.Singleton.Caption = StaticString.Dialog_Caption;

            // With no option object the run uses browser mode; otherwise the option's integer
            // SmartMode is cast to the enum. A missing PageId is written to the log as "-1".
            var smartMode = optionString == null ? SmartMode.Browser : (SmartMode)optionString.SmartMode;
            var pageId = (optionString != null && optionString.PageId.HasValue) ? optionString.PageId.ToString() : "-1";

            // The operation log records the numeric mode and the page id, for example "<mode>/-1"
            // when no start page is given.
            WriteOpeLog(((int)smartMode).ToString(), pageId);

            //待機中ダイアログ管理クラスの生成
            this.waitingManager = new WaitingDialogManager();

            //ウェブWindow生成用スレッド
            Thread thread = (smartMode == SmartMode.Desktop) ?
                new Thread(SmartDesktop) :
                    new Thread(SmartRelation);
            // The worker shows message boxes and works with window handles, and Windows Forms UI
            // calls need a single-threaded apartment, so the apartment state must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            // Both thread methods unpack this array by index (0 parent, 1 url, 2 data path, 3
            // token, 4 option, 5 department data path), so the order here must match theirs.
            thread.Start(new object[] { parent, url, jsonDataPath, jigyoshoToken, optionString, bumonDataPath });

            // The dummy window owns the waiting dialog. The worker polls GetDialogHandle until
            // this dialog exists, and it closes the dialog itself through CloseDialog when it
            // finishes.
            using (var window = new DummyWindowManager(parent))
            {
                // 待機画面表示
                this.waitingManager.Show(window.Handle);
            }

            // Join makes sure the worker has finished writing smartOperationResult before it is
            // read. The field may have been replaced by a nested run started from desktop mode.
            thread.Join();
            Logger.Info("SMART連携終了");
            // The same instance field is returned. It is either the constructor default or the
            // values set by the worker.
            return smartOperationResult;
        }

        /// <summary>
        /// SMART連携スレッド（SMARTブラウザモード）
        /// </summary>
        /// <param name="args">待機画面表示用引数情報</param>
        public void SmartRelation(object args)
        {
            //待機画面表示用引数から個々の引数をそれぞれ抽出
            var parms = (object[])args;
            //URL
            var url = (string)parms[1];
            //ストックデータのパス
            var jsonDataPath = (string)parms[2];
            //DSGUIDV2文字列
            var jigyoshoToken = (Guid)parms[3];
            //SMARTオプション情報
            var optionString = (SmartOperationOption)parms[4];
            //部門データjsonファイルのパス
            var bumonDataPath = (string)parms[5];

            //SMARTブラウザWindowのウィンドウハンドル
            IntPtr webHandle = IntPtr.Zero;

            //エスケープの使用管理クラス
            Action escape = () =>
            {
                //×ボタンやESCが押された場合のForm操作(必ずスレッド関数内で行い、他処理ではウィンドウ操作は行わないこと)
                if (this.waitingManager.Cancelled)
                {
                    //ユーザキャンセルの場合は処理を終了する
                    throw new RelationException();
                }
            };

            //アクセストークン
            string accessToken = null;
            // The flag records whether a polling key has been issued, so the catch blocks cancel
            // the key on the server only when one exists.
            bool issuePollingkey = false;
            Guid pollingKey = Guid.Empty;

            //クラウド連携通信管理クラスの生成
            IConnectPollingServer pollingServer = new ConnectPollingServer();
            // A RelationException with an error code becomes an Error result. One without a code,
            // which is how a user cancel is thrown, becomes Abort. Any other exception becomes the
            // undefined error. All three paths cancel an issued polling key.
            try
            {
                // The loop checks for a cancel every 100 ms until the waiting dialog has a handle.
                // That handle is later used for the token request, the browser and message box
                // ownership.
                do
                {
                    Thread.Sleep(100);
                    //エスケープ使用可能処理を実行
                    escape();
                    //SMARTブラウザWindow
                    webHandle = this.waitingManager.GetDialogHandle();
                } while (webHandle == IntPtr.Zero);

                //連携中画面を表示する
                this.waitingManager.ShowRelation();

                //DSGUID情報を待機中ダイアログに渡す
                this.waitingManager.SetDSGuidInfo(jigyoshoToken);

                //アクセストークンの取得
                accessToken = DTSmartCommon.GetAccessToken(webHandle);
                // A null token ends the run with error code "998" and the resource message, before
                // any polling key exists.
                if (accessToken == null)
                {
                    throw new RelationException(998.ToString(), Properties.Resources.MSG1002);
                }
                //エスケープ使用可能処理を実行
                escape();

                //ポーリングキーを取得する
                PollingResult issuePollingkeyResult = pollingServer.IssuePollingkey(accessToken, TargetService, EffectTime);
                // Any non-OK HTTP status ends the run. The exception is built from the whole
                // polling result.
                if (issuePollingkeyResult.StatusCode != HttpStatusCode.OK)
                {
                    throw new RelationException(issuePollingkeyResult);
                }
                // The key is parsed from the response body and is used both for the browser
                // display and for polling.
                var issuePollingkeyResponse = JsonUtility.ToClassData<IssuePollingkeyResponse>(issuePollingkeyResult.Body);
                // The flag is set only after a successful parse, so from here on every exit
                // through the catch blocks cancels this key.
                issuePollingkey = true;//ポーリングキーを発行した
                pollingKey = issuePollingkeyResponse.Pollingkey;

                //クラウド連携通信管理クラスの生成
                IConnectSmartServer smartServer = new ConnectSmartServer();
                // Applications at file version 25.1.0 or later use the office-name-mismatch-aware
                // setting call. An older version, for example 24.x, sends the settings directly
                // with the flag false.
                if (GetApplicationVersion() >= OfficeNameMismatchSupportedVersion)
                {
                    // A false result means the user chose to recreate the DSGUID. This return
                    // bypasses the catch blocks, so the already issued polling key is cancelled
                    // here instead.
                    if (!SmartInitialAccountingSetting(accessToken, url, jsonDataPath))
                    {
                        if (issuePollingkey)
                        {
                            pollingServer.Cancel(accessToken, pollingKey);
                        }
                        //DSGUIDの再作成が選択された
                        this.smartOperationResult.ResultType = ResultType.Success;
                        this.smartOperationResult.ResultCode = null;
                        this.smartOperationResult.ResultMessage = null;
                        // A Success result with DSGuidError set tells the caller to recreate the
                        // token rather than report an error.
                        this.smartOperationResult.DSGuidError = true;
                        this.smartOperationResult.Rerun = false;
                        this.smartOperationResult.ChangeDSGuid = false;

                        //待機中ダイアログ閉じる
                        this.waitingManager.CloseDialog();

                        // The run returns before the browser is shown, so no polling or mail
                        // setting takes place.
                        return;
                    }
                }
                else
                {
                    //初期会計設定送信
                    SmartResponse initialAccountingSettingResult = smartServer.InitialAccountingSetting(accessToken, url, jsonDataPath, false);
                    // In the pre-25.1.0 branch any error from the settings call is fatal, with no
                    // mismatch dialog.
                    if (initialAccountingSettingResult.HasError)
                    {
                        throw new RelationException(initialAccountingSettingResult);
                    }
                }
                //エスケープ使用可能処理を実行
                escape();

                // Department settings are sent only when a path was passed. A null path skips this
                // step.
                if (bumonDataPath != null)
                {
                    //初期会計設定(部門)送信
                    SmartResponseBase initialBumonSettingResult =
                        smartServer.InitialBumonSetting(accessToken, bumonDataPath);
                    if (initialBumonSettingResult.HasError)
                    {
                        throw new RelationException(initialBumonSettingResult);
                    }
                }
                //エスケープ使用可能処理を実行
                escape();

                // Without options, pageId stays null and the browser opens on its default page.
                int? pageId = null;
                if (optionString != null)
                {
                    pageId = optionString.PageId;//開始画面指定
                }

                //SMARTブラウザ表示
                smartServer.DispBrowser(webHandle, issuePollingkeyResponse.Pollingkey, jigyoshoToken, pageId);

                //エスケープ使用可能処理を実行
                escape();

                //ポーリング中画面を表示する
                this.waitingManager.SetRelationEnabled(true);

                //ポーリングを行う
                SmartPolling(webHandle, accessToken, pollingKey,
                    SmartMode.Browser);

                //請求書受信メール設定
                new NotifyVouchersSettingBiz(this.waitingManager)
                        .Execute(accessToken, jigyoshoToken);

                //連携処理完了したら終了する
                this.waitingManager.CloseDialog();
            }
            catch (RelationException ex)
            {
                // The issued key is cancelled before the error is shown, so the server stops
                // waiting for this session.
                if (issuePollingkey)
                {
                    pollingServer.Cancel(accessToken, pollingKey);
                }

                // A null error_code marks the parameterless exception thrown by the escape check
                // or by Download, which means the user cancelled.
                if (ex.error_code != null)
                {
                    //エラー
                    this.waitingManager.SetErrorMessage(ex.error_code, ex.error_message);

                    // All result fields are reset so that values from earlier steps, such as a
                    // download path list, do not mix with the error.
                    this.smartOperationResult.ResultType = ResultType.Error;
                    this.smartOperationResult.ResultCode = ex.error_code;
                    this.smartOperationResult.ResultMessage = ex.error_message;
                    this.smartOperationResult.DSGuidError = false;
                    this.smartOperationResult.Rerun = false;
                    this.smartOperationResult.ChangeDSGuid = false;

                    // The exception is logged only for coded errors. A user abort is not logged.
                    Logger.Error("SMART連携エラー", ex);
                }
                else
                {
                    //通信中止
                    this.smartOperationResult.ResultType = ResultType.Abort;
                    // An aborted run reports no code or message.
                    this.smartOperationResult.ResultCode = null;
                    this.smartOperationResult.ResultMessage = null;
                    this.smartOperationResult.DSGuidError = false;
                    this.smartOperationResult.Rerun = false;
                    this.smartOperationResult.ChangeDSGuid = false;
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions also cancel an issued key, so the server session is not
                // left open.
                if (issuePollingkey)
                {
                    pollingServer.Cancel(accessToken, pollingKey);
                }

                //エラーサマリ表示
                this.waitingManager.SetErrorMessage(ErrorCode.ERROR_UNDEFINED.ToString(), StaticString.MSG999);

                // The undefined error code and the generic message are shown in the dialog and
                // returned to the caller.
                this.smartOperationResult.ResultType = ResultType.Error;
                this.smartOperationResult.ResultCode = ErrorCode.ERROR_UNDEFINED.ToString();
                this.smartOperationResult.ResultMessage = StaticString.MSG999;
                this.smartOperationResult.DSGuidError = false;
                this.smartOperationResult.Rerun = false;
                this.smartOperationResult.ChangeDSGuid = false;

                // The full exception is logged because the message shown to the user is generic.
                Logger.Error("SMART連携で想定外のエラーが発生しました", ex);
            }
        }

        /// <summary>
        /// 「データベースのログイン」処理とポーリング関数を実行するスレッド（SMARTデスクトップモード）
        /// </summary>
        /// <param name="args">待機画面表示用引数情報</param>
        public void SmartDesktop(object args)
        {
            // The same index order as the array packed in Execute. Here parent is needed only to
            // start a nested browser-mode run.
            object[] parms = (object[])args;
            IntPtr parent = (IntPtr)parms[0];
            string url = (string)parms[1];
            string dataPath = (string)parms[2];
            Guid jigyoshoToken = (Guid)parms[3];
            SmartOperationOption optionString = (SmartOperationOption)parms[4];
            string bumonDataPath = (string)parms[5];

            // エスケープの使用管理クラス
            Action escape = () =>
            {
                //×ボタンやESCが押された場合のForm操作(必ずスレッド関数内で行い、他処理ではウィンドウ操作は行わないこと)
                if (this.waitingManager.Cancelled)
                {
                    //ユーザキャンセルの場合は処理を終了する
                    throw new RelationException();
                }
            };

            //アクセストークン
            string accessToken = null;

            // The outer catches classify errors as in the browser flow, but polling-key cancel is
            // handled by the inner try further down.
            try
            {
                // The handle is needed both for the token request and as the owner of the
                // confirmation message boxes.
                IntPtr webHandle = IntPtr.Zero;

                //SMARTブラウザが立ち上がるまで待つ
                do
                {
                    // The loop waits for the dialog handle in 100 ms steps and checks for a cancel
                    // on each step. Unlike browser mode, the relation screen is not shown here.
                    Thread.Sleep(100);

                    //エスケープ使用可能処理を実行
                    escape();

                    //SMARTブラウザWindow
                    webHandle = this.waitingManager.GetDialogHandle();
                } while (webHandle == IntPtr.Zero);

                //DSGUID情報を待機中ダイアログに渡す
                this.waitingManager.SetDSGuidInfo(jigyoshoToken);

                //デスクトップモードログ
                Logger.Info("スマート取引取込（デスクトップモード）を開始します。");

                // Desktop mode is reached only with a non-null option object. Find returns the
                // first year whose WorkingYearFlag is set. If no year has the flag, selectedYear
                // is null and the next line throws, which ends as the undefined error.
                Year selectedYear = optionString.YearArray.Find(x => x.WorkingYearFlag);

                DateTime date;
                // All dates are parsed with the invariant culture. A value that fails to parse
                // leaves the corresponding waitingManager date unchanged.
                if (DateTime.TryParse(selectedYear.BeginningDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    this.waitingManager.StartDate = date;
                }

                if (DateTime.TryParse(selectedYear.SettlementDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    this.waitingManager.EndDate = date;
                }

                // If the entry-restriction date fails to parse, BanDealingDate stays at its
                // previous value. The check below treats DateTime.MinValue as not set.
                if (DateTime.TryParse(optionString.BanDealingMaxDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    this.waitingManager.BanDealingDate = date;
                }
                // A set restriction date that is on or after the fiscal year's end date aborts the
                // run. A date equal to the end date already counts.
                if (this.waitingManager.BanDealingDate != DateTime.MinValue
                    && this.waitingManager.BanDealingDate >= this.waitingManager.EndDate)
                {
                    Logger.Error($"仕訳入力制限日({optionString.BanDealingMaxDate})が期末日({selectedYear.SettlementDate})を超えています。");
                    // WaitOne blocks the worker until the user closes the mismatch dialog, and
                    // only then is the waiting dialog closed.
                    this.waitingManager.ShowDateTimeMismatchError().WaitOne();
                    this.waitingManager.CloseDialog();
                    // Only ResultType changes. The code, message and path list keep the
                    // constructor defaults.
                    this.smartOperationResult.ResultType = ResultType.Abort;
                    return;
                }

                //取引範囲の設定
                this.waitingManager.ShowTradingScopeSetting().WaitOne();

                // The escape check runs after the range dialog, so a cancel there stops the run.
                // The log line records the range the dialog left in StartDate and EndDate.
                escape();
                Logger.Info($"取引範囲の設定（開始日：{this.waitingManager.StartDate.ToString(StaticString.DateFormat, CultureInfo.InvariantCulture)}" +
                    $"  終了日：{this.waitingManager.EndDate.ToString(StaticString.DateFormat, CultureInfo.InvariantCulture)}）");

                //滞留データチェック表示
                this.waitingManager.ShowRequestingStayData();

                //エスケープ使用可能処理を実行
                escape();

                //アクセストークンの取得
                accessToken = DTSmartCommon.GetAccessToken(webHandle);
                // A null token ends the run with code "998" and the resource message. No polling
                // key exists yet, so there is nothing to cancel.
                if (accessToken == null)
                {
                    throw new RelationException(998.ToString(), Properties.Resources.MSG1002);
                }

                //エスケープ使用可能処理を実行
                escape();

                // Desktop mode always uses the mismatch-aware settings call, with no version
                // check. A false result means the user chose to recreate the DSGUID.
                if (!SmartInitialAccountingSetting(accessToken, url, dataPath))
                {
                    //DSGUIDを作り直す状況下
                    this.smartOperationResult.ResultType = ResultType.Success;
                    // As in browser mode, Success with DSGuidError set asks the caller to recreate
                    // the token. No polling key has been issued at this point.
                    this.smartOperationResult.DSGuidError = true;
                    //待機中ダイアログ閉じる
                    this.waitingManager.CloseDialog();
                    return;
                }

                //エスケープ使用可能処理を実行
                escape();

                //クラウド連携通信管理クラスの生成
                IConnectSmartServer smartServer = new ConnectSmartServer();

                // Department settings are sent only when a path was passed. A null path skips this
                // step.
                if (bumonDataPath != null)
                {
                    //初期会計設定(部門)送信
                    SmartResponseBase initialBumonSettingResult =
                        smartServer.InitialBumonSetting(accessToken, bumonDataPath);
                    if (initialBumonSettingResult.HasError)
                    {
                        throw new RelationException(initialBumonSettingResult);
                    }
                }

                //エスケープ使用可能処理を実行
                escape();

                //滞留データチェック要求
                StayDataState stayDataState = StayDataState.NoneData;

                // The range is sent as yyyy-MM-dd in the invariant culture, and the server's
                // answer is written into stayDataState through the ref argument.
                SmartResponseBase stayDataCheckResult =
                    smartServer.RequestStayData(accessToken, jigyoshoToken, this.waitingManager.StartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        this.waitingManager.EndDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), ref stayDataState);

                // A failed pending-data request is fatal. The exception carries the response's
                // error.
                if (stayDataCheckResult.HasError)
                {
                    throw new RelationException(stayDataCheckResult);
                }

                //エスケープ使用可能処理を実行
                escape();

                //滞留データチェック
                if (stayDataState == StayDataState.NoneData)
                {
                    //滞留データ無し
                    this.waitingManager.ShowStayDataNone().WaitOne();

                    // With no pending data the user is told so and the run ends as Abort after the
                    // notice is closed.
                    this.smartOperationResult.ResultType = ResultType.Abort;

                    this.waitingManager.CloseDialog();
                    return;
                }
                else if (stayDataState == StayDataState.OutOfRangeImageOrDealings)
                {
                    //取引範囲外の滞留データがある
                    this.waitingManager.ShowOutOfRangeData().WaitOne();

                    // Pending data outside the chosen range also aborts the desktop run. The
                    // RerunBrowserMode flag, set by the notice dialog, decides what happens next.
                    this.smartOperationResult.ResultType = ResultType.Abort;

                    this.waitingManager.CloseDialog();

                    //SMARTブラウザを表示して再送信するフローに変更する
                    if (this.waitingManager.RerunBrowserMode)
                    {
                        //現在のダイアログ表示状態を中止の表示に変更ししてからのブラウザ表示
                        Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting.WaitingWorkflow proc = new Waiting.WaitingWorkflow();
                        // The mode on the shared option object is set to 0 before the nested
                        // Execute reads it. The nested run opens its own dialog and thread,
                        // receives no department path, and its returned result replaces this run's
                        // result.
                        optionString.SmartMode = 0;//ブラウザモードに戻す
                        this.smartOperationResult = proc.Execute(
                            parent,
                            url,
                            dataPath,
                            jigyoshoToken,
                            optionString);
                    }
                    // This return ends the desktop run whether or not a nested run took place.
                    return;
                }
                else if ((stayDataState & StayDataState.ImportImage) != 0)
                {
                    //証憑インポートあり
                    //推論取引数の累計
                    long reasoningDealingCountTotal = 0;
                    //推論取引消込数の累計
                    long reasoningEndDealingCountTotal = 0;
                    //取引履歴データの取得に失敗した回数
                    long successtGetCountTotal = 0;

                    //取引履歴データ
                    SmartDealingsHistoryDto dealingsHistory = new SmartDealingsHistoryDto();

                    //絞込みダイアログを親として扱う
                    Win32Window window = new Win32Window(webHandle);

                    //AI推論状態チェック開始
                    this.waitingManager.ShowReasoning();

                    // Each pass waits ReasoningCheckTime in ReasoningCancelCheckTime slices, 30000
                    // / 100 = 300 sleeps, and checks for a cancel request on each slice before it
                    // asks for the dealings history.
                    while (true)
                    {
                        // AI推論状態チェック時間の数だけループして、
                        // 待機中の連携キャンセル要求がないかチェックする
                        // （待機中の連携キャンセル要求がない場合、何もしない）
                        for (int i = 0; i < ReasoningCheckTime / ReasoningCancelCheckTime; i++)
                        {
                            // The short sleep keeps the reaction to the dialog's cancel request
                            // within about 100 ms.
                            Thread.Sleep(ReasoningCancelCheckTime);
                            if (this.waitingManager.ReasoningCancel)
                            {
                                // The confirmation defaults to the second button. Only Yes aborts
                                // the run; No clears the request and the wait continues.
                                if (MessageBox.Show(window,
                                    StaticString.MSG001,
                                    StaticString.Dialog_Caption, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                {
                                    //ユーザキャンセルの場合は待機中ダイアログを閉じ、処理を終了する
                                    this.waitingManager.CloseDialog();
                                    this.smartOperationResult.ResultType = ResultType.Abort;
                                    return;
                                }
                                else
                                {
                                    // 「いいえ」が選択された場合はキャンセル要求をクリアする
                                    this.waitingManager.ReasoningCancel = false;
                                }
                            }
                        }

                        //取引履歴の取得要求
                        dealingsHistory = smartServer.RequestDealingsHistory(accessToken, jigyoshoToken);
                        // A history error with code "997" is treated as a communication failure
                        // that can be retried. Any other code ends the run.
                        if (dealingsHistory.HasError)
                        {
                            if (dealingsHistory.ErrorCode == 997.ToString())
                            {
                                // 通信に失敗している場合は、
                                // ダイアログを閉じず更新を継続する
                                successtGetCountTotal++;
                                // The counter counts consecutive communication failures. The sixth
                                // one in a row throws; fewer than that show 0/0 progress and start
                                // another wait.
                                if (successtGetCountTotal == RetryReasoningCnt)
                                {
                                    throw new RelationException(dealingsHistory);
                                }
                                else
                                {
                                    this.waitingManager.UpdateReasoningCount(0, 0);
                                    continue;
                                }
                            }
                            else
                            {
                                throw new RelationException(dealingsHistory);
                            }
                        }

                        //上限回数を超えていない失敗回数をリセットする
                        successtGetCountTotal = 0;

                        // An empty history ends the loop only after some reasoning count was seen
                        // earlier. Before that the worker keeps waiting for the history to appear.
                        if (dealingsHistory.Result == null
                            || dealingsHistory.Result.ConfirmImageHistoryList == null
                            || dealingsHistory.Result.ConfirmImageHistoryList.Count == 0)
                        {
                            Logger.Info("確定証憑履歴が1件も存在しません。");
                            if (reasoningDealingCountTotal != 0)
                            {
                                //レスポンスボディで返ってくる配列の文字列返却されなかった場合はループを抜ける
                                break;
                            }
                        }
                        else
                        {
                            // Counts are summed over all confirmed image history entries. For
                            // example, entries of 3/5 and 2/2 give 5/7 in the log.
                            reasoningDealingCountTotal = dealingsHistory.Result.ConfirmImageHistoryList.
                                Sum(c => c.ConfirmImageHistoryData.ReasoningDealingCount);

                            reasoningEndDealingCountTotal = dealingsHistory.Result.ConfirmImageHistoryList.
                                Sum(d => d.ConfirmImageHistoryData.ReasoningEndDealingCount);

                            Logger.Info($"推論状況：{reasoningEndDealingCountTotal}/{reasoningDealingCountTotal}");

                            // Reasoning is finished when the completed count equals the total
                            // count. A first response where both sums are 0 also ends the loop at
                            // once.
                            if (reasoningDealingCountTotal == reasoningEndDealingCountTotal)
                            {
                                //推論取引数と推論取引消込数が等しければAI推論は終わっている
                                break;
                            }

                            //途中経過の推論数を更新する(キャンセル判定が必要なのでループ継続)
                            this.waitingManager.UpdateReasoningCount(reasoningEndDealingCountTotal, reasoningDealingCountTotal);
                        }
                    }
                }

                //連携中表示
                this.waitingManager.ShowDownloadDealing();

                //クラウド連携通信管理クラスの生成
                IConnectPollingServer pollingServer = new ConnectPollingServer();

                //ポーリングキー取得
                var issuePollingkeyResponse = new IssuePollingkeyResponse();
                // The inner try cancels an issued polling key whenever sending, polling or
                // download fails, and then rethrows so the outer catches set the result.
                try
                {
                    // The key is issued only now, after reasoning has finished, so the earlier
                    // abort paths never have a key to cancel.
                    PollingResult issuePollingkeyResult = pollingServer.IssuePollingkey(accessToken, TargetService, EffectTime);
                    if (issuePollingkeyResult.StatusCode != HttpStatusCode.OK)
                    {
                        throw new RelationException(issuePollingkeyResult);
                    }

                    // The response replaces the empty instance, so its Pollingkey is non-empty
                    // only after a successful parse.
                    issuePollingkeyResponse = JsonUtility.ToClassData<IssuePollingkeyResponse>(issuePollingkeyResult.Body);

                    //証憑・仕訳データの送信開始
                    SmartResponseBase postStayDealingsResult = smartServer.PostStayDealings(accessToken,
                        jigyoshoToken, issuePollingkeyResponse.Pollingkey,
                        this.waitingManager.StartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                        this.waitingManager.EndDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

                    // A failed post of the pending dealings is fatal and goes through the inner
                    // catch, which cancels the key.
                    if (postStayDealingsResult.HasError)
                    {
                        throw new RelationException(postStayDealingsResult);
                    }

                    //ポーリング処理開始
                    SmartPolling(webHandle, accessToken, issuePollingkeyResponse.Pollingkey, SmartMode.Desktop);
                }
                catch
                {   //ポーリングキー発行後に例外が発生した場合はポーリングをキャンセルする
                    // new Guid() is the empty GUID, so a key is cancelled only after one was
                    // actually assigned.
                    if (issuePollingkeyResponse.Pollingkey != new Guid())
                    {
                        Logger.Info("ポーリングをキャンセルします。");

                        pollingServer.Cancel(accessToken, issuePollingkeyResponse.Pollingkey);
                    }

                    // The bare throw keeps the original exception, so a coded RelationException is
                    // still reported with its own code.
                    throw;
                }

                //証憑・仕訳データの受信結果取得
                if (smartServer.RequestDownloadDealingsResult(accessToken, jigyoshoToken,
                        ref stayDataState).Result.ConfirmDealingHistory == null)
                {
                    //取引受信結果が取得できない場合はエラーとして処理を終了する
                    throw new RelationException(ErrorCode.ERROR_UNDEFINED.ToString(), StaticString.MSG999);
                }

                //滞留データ中の滞留取引・滞留画像、取引範囲外の取引・画像があればメッセージ表示
                //滞留取引・滞留画像は AI推論取引したが確定されていないもの
                //修正フラグ次第で SMARTブラウザの再呼び出しを行うフローを追加する
                if ((stayDataState & StayDataState.NotDownloadedDealing) != 0 ||
                    (stayDataState & StayDataState.UnabledConfirmedImageOrDealings) != 0 ||
                    (stayDataState & StayDataState.OutOfRangeImageOrDealings) != 0)
                {
                    // The notice is told whether undownloaded dealings exist and whether
                    // out-of-range data exists, and it blocks until the user closes it.
                    this.waitingManager.ShowUnabledConfirmedData(
                        (stayDataState & StayDataState.NotDownloadedDealing) != 0,//滞留取引の有無
                        (stayDataState & StayDataState.OutOfRangeImageOrDealings) != 0//取引範囲外の取引・画像の有無
                        ).WaitOne();

                    //請求書受信メール設定
                    new NotifyVouchersSettingBiz(this.waitingManager)
                            .Execute(accessToken, jigyoshoToken);

                    // The Rerun flag is only passed back to the caller. Unlike the out-of-range
                    // branch above, no nested run is started here.
                    if (this.waitingManager.RerunBrowserMode)
                    {
                        // This log line marks the end of a run that asks the caller to rerun in
                        // browser mode.
                        Logger.Info("スマート取引取込（デスクトップモード）を終了します。（再実行ON）");
                        //再実行を要求する
                        this.smartOperationResult.Rerun = true;
                    }
                    else
                    {
                        // This log line marks the end of a run that does not ask for a rerun.
                        Logger.Info("スマート取引取込（デスクトップモード）を終了します。（再実行OFF）");
                    }
                }
                else
                {
                    //請求書受信メール設定
                    new NotifyVouchersSettingBiz(this.waitingManager)
                        .Execute(accessToken, jigyoshoToken);

                    // This log line marks a normal end with no leftover dealings or images
                    // reported.
                    Logger.Info("スマート取引取込（デスクトップモード）を終了します。");
                }

                //待機中ダイアログ閉じる
                this.waitingManager.CloseDialog();
            }
            catch (RelationException ex)
            {
                // A coded error is shown in the dialog. An uncoded exception, from the escape
                // check or from Download, means the user cancelled.
                if (ex.error_code != null)
                {
                    //エラー
                    this.waitingManager.SetErrorMessage(ex.error_code, ex.error_message);

                    this.smartOperationResult.ResultType = ResultType.Error;
                    this.smartOperationResult.ResultCode = ex.error_code;
                    this.smartOperationResult.ResultMessage = ex.error_message;
                    // The path list is cleared, so data extracted during polling is not returned
                    // with an error result.
                    this.smartOperationResult.SmartDataPathList = new string[0];
                    this.smartOperationResult.SmartDataPathNum = 0;

                    // The exception is logged only for coded errors. A user abort is not logged.
                    Logger.Error("SMART連携エラー", ex);
                }
                else
                {
                    //通信中止
                    this.smartOperationResult.ResultType = ResultType.Abort;
                }
            }
            catch (Exception ex)
            {
                //エラーサマリ表示
                this.waitingManager.SetErrorMessage(ErrorCode.ERROR_UNDEFINED.ToString(), StaticString.MSG999);

                // An unexpected exception is reported with the undefined code and the generic
                // message.
                this.smartOperationResult.ResultType = ResultType.Error;
                this.smartOperationResult.ResultCode = ErrorCode.ERROR_UNDEFINED.ToString();
                this.smartOperationResult.ResultMessage = StaticString.MSG999;

                // The full exception is logged because the message shown to the user is generic.
                Logger.Error("SMART連携で想定外のエラーが発生しました", ex);
            }
        }

        /// <summary>
        /// 初期会計設定送信
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="url">URL</param>
        /// <param name="jsonDataPath">ストックデータのjsonファイルのパス</param>
        /// <returns>DSGUIDの再作成が選択された場合はfalse</returns>
        private bool SmartInitialAccountingSetting(string accessToken,
                string url, string jsonDataPath)
        {

            //エスケープの使用管理クラス
            Action escape = () =>
            {
                //×ボタンやESCが押された場合のForm操作(必ずスレッド関数内で行い、他処理ではウィンドウ操作は行わないこと)
                if (this.waitingManager.Cancelled)
                {
                    //ユーザキャンセルの場合は処理を終了する
                    throw new RelationException();
                }
            };

            //クラウド連携通信管理クラスの生成
            IConnectSmartServer smartServer = new ConnectSmartServer();

            //初期会計設定送信
            SmartResponse initialAccountingSettingResult = smartServer.InitialAccountingSetting(accessToken, url, jsonDataPath, true);
            // The first call passes true and the retry after Continue passes false. Only the
            // office-name mismatch code leads to a user choice.
            if (initialAccountingSettingResult.HasError)
            {
                // For a mismatch the server's error detail is shown, and the worker blocks until
                // the user picks recreate or continue.
                if (initialAccountingSettingResult.ErrorCode == ConnectSmartServer.OfficeNameMismatchErrorCode)
                {
                    //事業所名の不一致
                    this.waitingManager.ShowOfficeNameMismatchError(initialAccountingSettingResult.ErrorDetail).WaitOne();

                    //エスケープ使用可能処理を実行
                    escape();

                    // Choosing recreate returns false, and the caller ends the run as a DSGUID
                    // error.
                    if (this.waitingManager.ReCreateDSGuid)//「再作成」ボタン選択の場合のみ
                    {
                        return false;
                    }
                    else
                    {
                        //「続行」ボタン選択の場合はそのまま値を投げる
                        initialAccountingSettingResult = smartServer.InitialAccountingSetting(accessToken, url,
                            jsonDataPath, false);
                        // After Continue any error from the resend is fatal.
                        if (initialAccountingSettingResult.HasError)
                        {
                            throw new RelationException(initialAccountingSettingResult);
                        }
                    }
                }
                else
                {
                    // Any error other than the mismatch code is thrown at once.
                    throw new RelationException(initialAccountingSettingResult);
                }
            }
            // True means the settings were accepted, either on the first call or on the resend
            // after Continue.
            return true;
        }

        /// <summary>
        /// ポーリング処理
        /// </summary>
        /// <param name="handle">ウィンドウハンドル</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="pollingKey">ポーリングキー</param>
        /// <param name="mode">処理モード</param>
        private void SmartPolling(IntPtr handle, string accessToken, Guid pollingKey, SmartMode mode)
        {
            //クラウド連携通信管理クラスの生成
            IConnectPollingServer pollingServer = new ConnectPollingServer();
            //SMARTブラウザが1度でも起動したか？
            bool runFirst = false;
            //ポーリング関数を呼び出す間隔[ms]
            int sleepTime = PollingTime;
            //ポーリング関数を呼び出しが失敗した回数
            int pollingFailedTime = 0;

            //エスケープの使用管理クラス
            Action escape = () =>
            {
                //×ボタンやESCが押された場合のForm操作(必ずスレッド関数内で行い、他処理ではウィンドウ操作は行わないこと)
                if (this.waitingManager.Cancelled)
                {
                    //ユーザキャンセルの場合は処理を終了する
                    throw new RelationException();
                }
            };

            // Polling runs on 100 ms ticks. sleepTime counts down from PollingTime, so without
            // other events the server is polled about every 10000 / 100 = 100 ticks.
            Logger.Info("ポーリング処理を行います。");
            while (true)
            {
                //100ミリ秒待つ（エスケープ使用可能処理）
                Thread.Sleep(100);
                // Each tick subtracts exactly the time slept, so the countdown reaches 0 after
                // PollingTime ms.
                sleepTime -= 100;

                //エスケープ使用可能処理を実行
                escape();

                //SmartBrowserが1度でも起動したか
                if (this.waitingManager.Relationed)
                {
                    //ポーリングは即実行する
                    sleepTime = 0;

                    //中止ボタン不可
                    this.waitingManager.SetRelationEnabled(false);

                    //起動済み
                    runFirst = true;
                }

                // A poll happens when the countdown runs out or when the dialog reports that the
                // browser has run, which sets sleepTime to 0.
                if (sleepTime <= 0)
                {
                    //ポーリング処理
                    PollingResult polling = pollingServer.Polling(pollingKey);
                    // A non-OK status counts as a failure. Any OK response resets the failure
                    // count.
                    if (polling.StatusCode != HttpStatusCode.OK)
                    {
                        // The check runs before the increment, so failures 1 to 15 only add to the
                        // count and the 16th consecutive failure throws.
                        if (pollingFailedTime >= RetryPollingCnt)
                        {
                            //リトライ回数を超える場合はエラー終了
                            throw new RelationException(polling);
                        }
                        //失敗
                        if (runFirst)
                        {
                            //通信障害によるダイアログ表示
                            MessageBox.Show(new Win32Window(handle),
                                StaticString.WebResError, StaticString.Dialog_Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        //リトライ回数加算
                        pollingFailedTime++;
                    }
                    else
                    {
                        //成功時はリトライ回数をクリア
                        pollingFailedTime = 0;

                        // A polling status of 1 leads to download, extraction and success. Any
                        // other status keeps polling.
                        PollingResponse response = JsonUtility.ToClassData<PollingResponse>(polling.Body);
                        if (response.PollingStasus == 1)
                        {
                            //DL
                            PollingResult downloadResult = this.Download(pollingServer, accessToken, pollingKey, mode);

                            //解凍
                            Logger.Info("取引データの解凍を行います。");
                            // One zip download yields one extracted path, so SmartDataPathNum is 1
                            // on this path.
                            this.smartOperationResult.SmartDataPathList = new[] { DTSmartCommon.ExtractZip(downloadResult.Body) };
                            this.smartOperationResult.SmartDataPathNum = this.smartOperationResult.SmartDataPathList.Length;

                            //DLした内容にエラーコードが入っていた場合の考慮
                            foreach (var dispatchJson in this.smartOperationResult.SmartDataPathList)
                            {
                                // Each extracted file is read as UTF-8 JSON and checked for an
                                // embedded error before the run is reported as a success.
                                var json = File.ReadAllText(dispatchJson, Encoding.UTF8);
                                PollingDownloadFileDto dispatch = JsonUtility.ToClassData<PollingDownloadFileDto>(json);
                                // An error in the downloaded content raises a coded exception with
                                // the class-level ErrorCode, so the caller reports an error and
                                // not an abort.
                                if (dispatch.HasError)
                                {
                                    Logger.Error("取引データの作成に失敗しました。",
                                        new Exception($"{PollingDownloadFileDto.ErrorCode} : {dispatch.ErrorMessage}"));
                                    // The exception carries the class-level error code and the
                                    // message from the downloaded file.
                                    throw new RelationException
                                    {
                                        error_code = PollingDownloadFileDto.ErrorCode.ToString(),
                                        error_message = dispatch.ErrorMessage
                                    };
                                }
                            }

                            // Success clears the code, message and flags but keeps the extracted
                            // path list set above.
                            this.smartOperationResult.ResultType = ResultType.Success;
                            this.smartOperationResult.ResultCode = null;
                            this.smartOperationResult.ResultMessage = null;
                            this.smartOperationResult.DSGuidError = false;
                            this.smartOperationResult.Rerun = false;
                            this.smartOperationResult.ChangeDSGuid = false;
                            // Returning is the only way out of the loop apart from an exception.
                            return;
                        }
                        else
                        {
                            // A warning is shown only when this poll was forced by the browser
                            // reporting completion and the data was still not ready.
                            if (runFirst)
                            {
                                //ブラウザ起動済みで更新されていないなら表示する
                                MessageBox.Show(new Win32Window(handle),
                                    StaticString.NotRelationFinish,
                                    StaticString.Dialog_Caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    // The countdown restarts after every poll, whether it succeeded or failed.
                    sleepTime = PollingTime;

                    // After a poll forced by the browser, the stop button is enabled again and
                    // runFirst is cleared, so later timed polls show no message boxes.
                    if (runFirst)
                    {
                        //ボタン可能
                        this.waitingManager.SetRelationEnabled(true);
                        runFirst = false;
                    }
                }
            }
        }

        /// <summary>
        /// ダウンロード
        /// </summary>
        /// <param name="polling">通信</param>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="pollingKey">ポーリングキー</param>
        /// <param name="mode">処理モード</param>
        /// <returns>ダウンロード結果</returns>
        private PollingResult Download(IConnectPollingServer polling, string accessToken, Guid pollingKey, SmartMode mode)
        {
            // The loop repeats the download until the HTTP status is OK, and the successful result
            // is returned.
            PollingResult handle;
            // Each failed attempt is logged, and the user is asked to retry. Declining ends the
            // run as a user abort.
            while (true)
            {
                Logger.Info("取引データのダウンロードを行います。");
                handle = polling.Download(accessToken, pollingKey);
                // Only the status code is checked here. Content errors are detected by the caller
                // after extraction.
                if (handle.StatusCode != HttpStatusCode.OK)
                {
                    //失敗
                    Logger.Error("取引データのダウンロード処理中にエラーが発生しました。",
                        new RelationException(handle));
                    // ShowRetry blocks until the user answers, and the answer is then read from
                    // waitingManager.Retried.
                    this.ShowRetry(StaticString.DownloadError);
                    if (this.waitingManager.Retried)
                    {
                        // The dialog goes back to the screen that fits the mode. Any other mode
                        // leaves the dialog as it is.
                        switch (mode)
                        {
                            case SmartMode.Browser:
                                //ブラウザモードでは連携中画面に戻す
                                this.waitingManager.ShowRelation();
                                break;
                            case SmartMode.Desktop:
                                //デスクトップモードでは連携中文言に戻す
                                this.waitingManager.ShowDownloadDealing();
                                break;
                        }
                        // The worker waits one second before the next download attempt.
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // When the user declines the retry, a notice is shown, the dialog is
                        // closed, and an uncoded exception is thrown, so the flow's catch records
                        // Abort.
                        this.ShowRetryCancel(StaticString.DownloadRetryCancel);
                        this.CloseDialog();
                        throw new RelationException();
                    }
                }
                else
                {
                    break;
                }
            }
            return handle;
        }

        /// <summary>
        /// リトライメッセージ表示
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void ShowRetry(string message)
        {
            // WaitOne blocks the worker until the user answers the retry dialog.
            this.waitingManager.ShowRetry(message).WaitOne();
        }

        /// <summary>
        /// リトライ/キャンセルメッセージ表示
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void ShowRetryCancel(string message)
        {
            // WaitOne blocks the worker until the user closes the cancel notice.
            this.waitingManager.ShowRetryCancel(message).WaitOne();
        }

        /// <summary>
        /// 待機中ダイアログを閉じる
        /// </summary>
        private void CloseDialog()
        {
            // This wrapper lets Download close the dialog without a direct manager call.
            this.waitingManager.CloseDialog();
        }

        /// <summary>
        /// 実行中アプリケーションのバージョンを取得する
        /// </summary>
        private Version GetApplicationVersion()
        {
            // The version is read from the running executable's file version resource.
            string executablePath = Application.ExecutablePath;

            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(executablePath);

            // The Version constructor throws if the string is not a valid version. In
            // SmartRelation that ends as the undefined error.
            return new Version(versionInfo.FileVersion);
        }

        /// <summary>
        /// OperationLog.dat に情報を出力する
        /// </summary>
        private void WriteOpeLog(string mode, string pageId)
        {
            // The proxy is initialized with the executable path before the three key/value pairs
            // are written, and Flush then writes them out together.
            StartupProxy.InitializeStartupProxy(Application.ExecutablePath);
            StartupProxy.WriteOpeLogString17("Type", "Operation");
            StartupProxy.WriteOpeLogString17("Target", "SMT000-010");
            // The sub-target value joins the numeric mode and the page id with a slash.
            StartupProxy.WriteOpeLogString17("SubTarget", $"{mode}/{pageId}");//モード/(取引・証憑)
            StartupProxy.WriteOpeLogFlush17();
        }

        /// <summary>
        /// Wraps a raw window handle as an IWin32Window so that message boxes shown from the worker
        /// are owned by the dialog window whose handle was obtained.
        /// </summary>
        private class Win32Window : IWin32Window
        {
            public IntPtr Handle { get; private set; }

            internal Win32Window(IntPtr ptr)
            {
                // The handle is stored as given and is not checked against IntPtr.Zero.
                this.Handle = ptr;
            }

            internal Win32Window()
            {
                this.Handle = IntPtr.Zero;
            }
        }
    }
}
