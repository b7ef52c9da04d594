/*
 * Sits between a host product and the license-activation, center-download and network-setting
 * components, turning their results into int, bool or string values the host can read. The
 * constructor builds the shared ProductInfo and checks the system date; most public getters call
 * Reload on it before reading activation state, grade, license count or account data.
 * DoLicenseAuth parses its argument string and sends control to the activation flow or the
 * deactivation flow, which both begin with CheckStartup and may show dialogs, launch update
 * executables or start a user-entry thread. Center downloads run through one lazily created
 * CenterDownload whose status events are stored in _lastDownloadStatus and passed on either as a
 * posted window message or as a callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using Obtato.YmActivate.Center;
using Obtato.YmActivate.NetworkSettingDialog;
using Obtato.YmActivate.NetworkSettingDialog.Model;
using Obtato.YmActivate.Version;
using Obtato.YmActivate.Wizard.Model;
using Obtato.YmActivate.Wizard.Utility;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.DradSoft;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Registration;
using Obtato.IxroTo.Def;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Properties;
using Obtato.YmUtil;
using Obtato.YmUtil.Toolkit;
using Obtato.NorviTor.Transaction;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmActivate
{
    /// <summary>
    /// プロキシクラス
    /// </summary>
    public sealed class ProxyEntryPoint : IDisposable
    {
        /// <summary>センター情報ダウンロード</summary>
        private CenterDownload _centerDownload = null;

        /// <summary>最後に取得したセンター情報取得ステータス通知</summary>
        private CenterDownloadStatus _lastDownloadStatus = CenterDownloadStatus.NotExecuted;

        /// <summary>センター情報ダウンロードの通知先ウインドウのハンドル</summary>
        private int _wHandle;

        /// <summary>センター情報ダウンロードのメッセージ ID</summary>
        private int _msgId;

        /// <summary>センター情報取得ステータス通知</summary>
        private void downloadHandler(object sender, CenterDownloadStatusEventArgs e)
        {
            // Attached only by StartCenterDownload. It records each status for
            // GetLastStatusOnCenterDownload and then forwards it to the window handle and message
            // ID stored when the download was started.
            logger.Debug("【センターダウンロード】ステータス通知:" + e.Status.ToString());
            this._lastDownloadStatus = e.Status;
            // The status enum travels as wParam with lParam 0. For example, a status whose integer
            // value is 3 arrives as wParam 3, and the receiver casts it back to
            // CenterDownloadStatus.
            IntPtr wParam = (IntPtr)((int)e.Status);
            // 論理的にはセンター情報取得に失敗しても起動プロセスは確実に終了するので、メッセージは送信しなくてもよいのだが、
            // 取得処理に失敗しても受け側としてはなんらかの応答がある方が都合上好ましいので、常に送受することにしておく。
            NativeMethods.PostMessage((IntPtr)this._wHandle, this._msgId, wParam, (IntPtr)0);
        }

        /// <summary>元の処理にコールバック通知する際に使用するコールバック</summary>
        private Action<int> downloadCallback;

        /// <summary>
        /// Maintenance code most recently assigned by the dialog and startup methods just before
        /// their first log line; it is overwritten on each of those calls.
        /// </summary>
        private MaintenanceCode mc;
        /// <summary>
        /// Created once in the constructor from the product executable path and shared by every
        /// method; Reload refreshes its activation data in place.
        /// </summary>
        private ProductInfo productInfo;
        /// <summary>
        /// Replaced with a freshly loaded registry on every settings getter call, so it only ever
        /// holds the latest snapshot.
        /// </summary>
        private NetworkSettingRegistry networkSettinrRegistry;

        /// <summary>直前のセンター情報取得で使用された顧客番号</summary>
        public string LastCustomerNumber { get; private set; }

        /// <summary>
        /// 対話形式のセンター情報取得ステータス通知です。
        /// 一対にした GetStatus メソッドで終了ステータスを判断できない場合に、
        /// この通知により判断してください。
        /// </summary>
        private void CenterDownload_DownloadStatusChanged(object sender, CenterDownloadStatusEventArgs e)
        {
            // Attached only by StartCenterDownloadWithCallback. It records the status exactly as
            // downloadHandler does, but delivers it through the stored delegate instead of a
            // window message. When no callback is stored, only _lastDownloadStatus changes.
            logger.Debug("【センターダウンロード】ステータス通知:" + e.Status.ToString());
            this._lastDownloadStatus = e.Status;
            if (this.downloadCallback != null)
            {
                // The callback receives the enum's integer value, matching what the window-message
                // variant puts in wParam.
                this.downloadCallback((int)e.Status);
            }
        }

        /// <summary>
                 /// 顧客番号が決定したとき、決定した顧客番号で呼び出されます。
                 /// </summary>
                 /// <param name="sender">イベント送信元オブジェクト</param>
                 /// <param name="e">顧客番号データ</param>
        private void CenterDownload_CustomerNumberFixed(object sender, CenterDownload.CustomerNumberEventArgs e)
        {
            //// 登録した顧客番号を取得する
            //// 補足説明：必要な顧客番号1件分の情報を「１回分の登録操作」としてCenterDownload.Download()に渡した時は、
            //// 登録を試みた顧客番号がそのまま通知されてくるので、このメソッド内で顧客番号を特定してもよい。
            //// ここでは補足説明に書いたケース以外も考慮に入れて単純に取得した最後の顧客番号を采用している。
            this.LastCustomerNumber = e.CustomerNumber;
        }

        /// <summary>
        /// センター側からの情報取得処理を開始します。
        /// </summary>
        /// <param name="faqUrl">○最新FAQ取得先URL（null可）</param>
        /// <param name="newsUrl">○最新トピックス取得先URL（null可）</param>
        /// <param name="faqFilePath">○最新FAQ保存先パス（null可）</param>
        /// <param name="newsFilePath">○最新トピックス保存先パス（null可）</param>
        /// <param name="isNeedRefreshCustomerNo">顧客番号自動設定が必要か。 true:必要, false:不要</param>
        /// <param name="customerNoAlternative">代替顧客番号（未登録時に使用。） net</param>
        /// <param name="wHnd">通知先ウインドウのハンドル</param>
        /// <param name="msgId">メッセージ ID</param>
        /// <returns>開始した:true, 開始できなかった:false</returns>
        /// <remarks>
        /// 本メソッドでのセンターからの情報取得は非同期です。
        /// 顧客番号が未登録の場合は取得に失敗します。（以前に書き込んだ顧客番号がある場合は、その番号が使用されます）。
        /// センター情報取得の最終結果通知は、別途、対話形式に実装した下記通知も利用し、
        /// ロジックにしたがって一対の組みを組み合わせて 1 回の通知として捉えてください。
        /// 対話形式のセンター情報取得ステータス通知です。
        /// 一対にした GetStatus メソッドで終了ステータスを判断できない場合に、
        /// この通知により判断してください。
        /// </remarks>
        public bool StartCenterDownload(
            string faqUrl, string newsUrl, string faqFilePath, string newsFilePath, bool isNeedRefreshCustomerNo, int customerNoAlternative, int wHnd, int msgId)
        {
            // Both start methods follow the same order: refuse while a download is running, create
            // CenterDownload once, reset the status, copy the parameters, then start. Any
            // exception during these steps is logged and reported as false.
            try
            {
                // A second start is rejected while the previous download thread still reports
                // executing. The running download therefore keeps its file paths and notification
                // target.
                if (this.IsCenterDownloadExecuting())
                {
                    // The same code 19201 is used here and in the catch block, so both kinds of
                    // refusal share one maintenance code in the log.
                    logger.Info(new MaintenanceCode(19201), "既にセンター取得処理が開始されています。");
                    return false;
                }

                logger.Info(new MaintenanceCode(19200), "センター情報取得開始。");
                // The CenterDownload is created lazily and reused, and its event handlers are
                // attached only at creation, so repeated starts never subscribe twice. Whichever
                // start method creates the instance decides which status handler stays attached
                // for the instance's lifetime.
                if (this._centerDownload == null)
                {
                    this._centerDownload = new CenterDownload(this.productInfo);
                    this._centerDownload.DownloadStatusChanged += new EventHandler<CenterDownloadStatusEventArgs>(this.downloadHandler);
                    // 顧客番号の自動設定を有効にした時は、こちらのイベントを購読してください。
                    this._centerDownload.CustomerNumberFixed += this.CenterDownload_CustomerNumberFixed;
                }

                // Resetting here makes GetLastStatusOnCenterDownload return NotExecuted until the
                // first status event of this run arrives.
                this._lastDownloadStatus = CenterDownloadStatus.NotExecuted;
                this._centerDownload.FaqFilePath = faqFilePath;
                this._centerDownload.InfoFilePath = newsFilePath;
                this._centerDownload.IsNeedRefreshCustomerNo = isNeedRefreshCustomerNo;
                // The alternative number is passed as its decimal string; for example, 0 becomes
                // "0".
                this._centerDownload.NonRegisterCustomerNo = customerNoAlternative.ToString();
                // The timeout is re-read from the network settings at every start, so a value
                // changed in the settings dialog applies to the next download.
                this._centerDownload.TimeoutSec = NetworkSettingRegistry.GetTimeoutSec();

                // The target window and message ID are stored before Download is called, so even
                // an early status event is posted to this caller and not to a previous one.
                this._wHandle = wHnd;
                this._msgId = msgId;
                // The result of the download comes back through DownloadStatusChanged events; true
                // here only means the download was started.
                this._centerDownload.Download();
                return true;
            }
            catch (Exception exception)
            {
                // Start-up exceptions are logged with their details and turned into false, so the
                // caller never sees the exception.
                logger.Error(new MaintenanceCode(19201), "センターからの情報取得を開始できませんでした。", exception);
                return false;
            }
        }

        /// <summary>
        /// センター側からの情報取得処理を開始します。(コールバック通知版)
        /// </summary>
        /// <param name="faqUrl">○最新FAQ取得先URL（null可）</param>
        /// <param name="newsUrl">○最新トピックス取得先URL（null可）</param>
        /// <param name="faqFilePath">○最新FAQ保存先パス（null可）</param>
        /// <param name="newsFilePath">○最新トピックス保存先パス（null可）</param>
        /// <param name="isNeedRefreshCustomerNo">顧客番号自動設定が必要か。 true:必要, false:不要</param>
        /// <param name="customerNoAlternative">代替顧客番号（未登録時に使用。） net</param>
        /// <param name="callback">コールバック</param>
        /// <returns>開始した:true, 開始できなかった:false</returns>
        /// <remarks>
        /// 本メソッドでのセンターからの情報取得は非同期です。
        /// 顧客番号が未登録の場合は取得に失敗します。（以前に書き込んだ顧客番号がある場合は、その番号が使用されます）。
        /// センター情報取得の最終結果通知は、別途、対話形式に実装した下記通知も利用し、
        /// ロジックにしたがって一対の組みを組み合わせて 1 回の通知として捉えてください。
        /// 対話形式のセンター情報取得ステータス通知です。
        /// 一対にした GetStatus メソッドで終了ステータスを判断できない場合に、
        /// この通知により判断してください。
        /// </remarks>
        public bool StartCenterDownloadWithCallback(
            string faqUrl, string newsUrl, string faqFilePath, string newsFilePath, bool isNeedRefreshCustomerNo, int customerNoAlternative, Action<int> callback)
        {
            // Callback variant with the same order of steps as StartCenterDownload, except that it
            // stores a delegate instead of a window handle.
            try
            {
                if (this.IsCenterDownloadExecuting())
                {
                    logger.Info(new MaintenanceCode(19201), "既にセンター取得処理が開始されています。");
                    return false;
                }

                logger.Info(new MaintenanceCode(19200), "センター情報取得開始。");
                if (this._centerDownload == null)
                {
                    // When StartCenterDownload created the instance earlier, this branch is
                    // skipped and status events keep going to downloadHandler, which posts window
                    // messages rather than invoking the callback.
                    this._centerDownload = new CenterDownload(this.productInfo);
                    // 通知イベントを対話版に変えてコールバックへ通知するように変更しました。
                    // どちらの通知実装も利用できます。
                    this._centerDownload.DownloadStatusChanged += this.CenterDownload_DownloadStatusChanged;
                    // 顧客番号の自動設定を有効にした時は、こちらのイベントを購読してください。
                    this._centerDownload.CustomerNumberFixed += this.CenterDownload_CustomerNumberFixed;
                }
                // 終了状態を元の処理にコールバック通知としておくっていただくためにコールバック用デリゲートを保持しておきます。
                this._lastDownloadStatus = CenterDownloadStatus.NotExecuted;
                this._centerDownload.FaqFilePath = faqFilePath;
                this._centerDownload.InfoFilePath = newsFilePath;
                // 章「１－３顧客番号の自動設定を有効にするには」参照
                // 顧客番号を自動設定するか
                this._centerDownload.IsNeedRefreshCustomerNo = isNeedRefreshCustomerNo;
                // 章「１－３顧客番号の自動設定を有効にするには」参照
                // 顧客番号自動設定機能用
                this._centerDownload.NonRegisterCustomerNo = customerNoAlternative.ToString();

                // The timeout is re-read from the network settings, as in the window-message
                // variant.
                this._centerDownload.TimeoutSec = NetworkSettingRegistry.GetTimeoutSec();
                //異常実行時にコールバック待ちにならない様に、このタイミングで引数のコールバックデリゲートを指しておく。
                this.downloadCallback = callback;

                // The callback was assigned on the line above, before Download runs, so it is
                // already in place for any status the download raises.
                this._centerDownload.Download();
                return true;
            }
            catch (Exception exception)
            {
                // As in the other start method, any exception becomes a logged false result.
                logger.Error(new MaintenanceCode(19201), "センターからの情報取得を開始できませんでした。", exception);
                return false;
            }
        }

        /// <summary>
        /// センターからの情報取得が動作中であるか返します。
        /// </summary>
        /// <returns>ダウンロードスレッド動作中:true, 以外:false</returns>
        public bool IsCenterDownloadExecuting()
        {
            // A null instance means no download has been started since construction, so nothing
            // can be executing.
            if (this._centerDownload == null)
            {
                return false;
            }
            // Only THREAD_EXECUTEING counts as running; every other thread state reported by
            // GetStatus, including finished, makes this return false.
            ThreadStatus status = this._centerDownload.GetStatus(1000);
            if (status == ThreadStatus.THREAD_EXECUTEING)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// センターからの情報取得をキャンセルします。
        /// </summary>
        public void CancelCenterDownload()
        {
            // Cancel does nothing before the first download has been started; otherwise it calls
            // SetCancel on the existing instance.
            if (this._centerDownload == null)
            {
                return;
            }
            // Results of the cancellation still arrive through the attached status handler.
            this._centerDownload.SetCancel();
        }

        /// <summary>
        /// センター情報取得が終了している場合のみ、最後のセンター情報取得処理のステータスを取得します。
        /// 本メソッドでは、取得に失敗したファイルの判定はできません。
        /// CenterDownloadStatusEventArgs().Status で判定してください。
        /// </summary>
        /// <returns>最後のセンター情報取得ステータス</returns>
        public CenterDownloadStatus GetLastStatusOnCenterDownload()
        {
            // Holds whatever the last status event set, or NotExecuted after construction or after
            // a new start. The value is written by the event handlers and read here without
            // locking.
            return this._lastDownloadStatus;
        }

        /// <summary>
        /// 対話実装したセンター情報取得通知が CenterDownloadStatus.FileToLarge だった時に、
        /// 取得に失敗したファイルの URLを返します。
        /// </summary>
        /// <returns>取得に失敗したファイルの URL</returns>
        public string GetLastErrorUrl()
        {
            // Before the first start there is no CenterDownload, so null is returned instead of an
            // URL.
            if (this._centerDownload == null)
            {
                return null;
            }
            // The URL is supplied by the CenterDownload instance.
            return this._centerDownload.GetLastErrorUrl();
        }

        /// <summary>
        /// ダウンロードの更新処理で使用する機能の破棄を行います。
        /// </summary>
        public void Dispose()
        {
            // Only the CenterDownload is released here; productInfo and the static logger are left
            // as they are.
            if (this._centerDownload != null)
            {
                this._centerDownload.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// バージョン情報画面の表示
        /// </summary>
        /// <param name="args">チェックコマンド（/STARTUP）、ヘルプ（/HELP）</param>
        /// <returns>正常終了:0、異常終了:-1</returns>
        /// <remarks>
        /// バージョン番号は、実行モジュール（.exe）のバージョン情報と同一であること。
        /// </remarks>
        public int ShowVersionInfoWindow(string args)
        {
            // The version dialog shows freshly reloaded product data and is owned by the host
            // window, so the modal dialog stays above it.
            try
            {
                this.productInfo.Reload();
                this.mc = new MaintenanceCode(19000);
                logger.Info(this.mc, "バージョン情報ダイアログを表示します。");

                VersionInfoUI ui = new VersionInfoUI(this.productInfo, args);
                // SetParentWindow swallows failures, so the dialog still opens, unowned, if the
                // owner cannot be set.
                SetParentWindow(ui, this.GetMainWindowHandle());
                ui.ShowDialog();
            }
            catch (Exception ex)
            {
                // A new Logger instance records subcode 1 of 19001, and the caller receives -1
                // instead of the exception.
                Logger logger2 = new Logger();
                logger2.Error(new MaintenanceCode(19001, 1), "バージョン情報ダイアログでエラーが発生しました。", ex);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// ユーザー登録画面の表示
        /// </summary>
        /// <returns>正常終了:0、異常終了:-1</returns>
        public int ShowRegistUserDialog()
        {
            try
            {
                logger.Info(new MaintenanceCode(19020), "ユーザー登録画面を表示します。");
                // ExecUserEntry starts a background thread and returns without waiting, or returns
                // null when an existing user-entry window was activated. So 0 means the screen was
                // started or brought forward, not that registration finished.
                this.ExecUserEntry(true);
            }
            catch (Exception ex)
            {
                logger.Error(new MaintenanceCode(19021, 1), "ユーザー登録画面表示でエラーが発生しました。", ex);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// ネットワーク設定ダイアログを表示します。
        /// </summary>
        /// <returns>
        /// 0:正常（セッター側からのメッセージを受け取らずリターンした場合）
        /// -1:異常
        /// </returns>
        public int ViewNetworkSettingDialog(string helpPath, uint contextID)
        {
            try
            {
                // Resets mc and logs before the dialog is built, so the log entry is written even
                // if building or showing the dialog fails.
                this.mc = new MaintenanceCode(19010);
                logger.Info(this.mc, "ネットワーク設定ダイアログを表示します。");

                // ヘルプコンテキストIDを呼　出元に依る値にして設定 (2011/5/12追加)
                string execPath = Path.GetDirectoryName(this.productInfo.ModulePath);

                // A relative help path is resolved against the product module's folder. For
                // example, module C:\App\prod.exe and helpPath help\net.chm give
                // C:\App\help\net.chm, while a rooted helpPath is returned unchanged by
                // Path.Combine.
                string helpFileFullPath = null;
                // A null or empty help path leaves HelpPath null instead of pointing at the module
                // folder itself.
                if (!string.IsNullOrEmpty(helpPath))
                {
                    helpFileFullPath = Path.Combine(execPath, helpPath);
                }

                HelpParameter hp = new HelpParameter();
                hp.HelpPath = helpFileFullPath;
                hp.ContextId = contextID;


                // The dialog receives the owner handle, the help parameters and the product info;
                // ShowDialog blocks until it closes.
                SelectShowDialog ss = new SelectShowDialog(this.GetMainWindowHandle(),hp,this.productInfo);
                ss.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger logger2 = new Logger();
                logger2.Error(new MaintenanceCode(19011, 1), "ネットワーク設定ダイアログでエラーが発生しました。", ex);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// ネットワーク設定情報を取得します。
        /// </summary>
        /// <returns>0 = 連動しない 1 = 連動する</returns>
        public int GetCenterAutoReload()
        {
            // Each settings getter loads a fresh registry keyed by the module definition ID, so
            // results reflect the stored settings at call time. None of them catch exceptions, so
            // load errors reach the caller.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            // The boolean setting is returned as 1 for true and 0 for false.
            if (this.networkSettinrRegistry.IsCenterAutoReload)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// アップデートの確認方法を取得します。
        /// </summary>
        /// <returns>0 = 手動 1 = 自動</returns>
        public int GetOnlineUpdateExec()
        {
            // Fresh load as in GetCenterAutoReload; 1 means automatic update checking and 0 means
            // manual.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            if (this.networkSettinrRegistry.IsUpdateAutoMode)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// オンラインモジュールの実行設定を取得します。
        /// </summary>
        /// <returns>0 = 実行しない 1 = 実行する</returns>
        public int GetOnlineModuleExec()
        {
            // Fresh load; 1 means the online module should be executed.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            if (this.networkSettinrRegistry.IsOnlineModuleExec)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 仕訳アドバイザーの設定を取得します。
        /// </summary>
        /// <returns>0 = 無効 1 = 有効</returns>
        public int GetShiwakeAdvisorMode()
        {
            // Fresh load; 1 means the advisor mode is enabled.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            if (this.networkSettinrRegistry.IsShiwakeAdvisorMode)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// タイムアウト時間[秒]を取得します。
        /// </summary>
        /// <returns>タイムアウト時間(秒)</returns>
        public int GetTimeOutSec()
        {
            // Returns the instance TimeOutSec loaded for this module ID, while the download
            // methods use the static NetworkSettingRegistry.GetTimeoutSec.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            return this.networkSettinrRegistry.TimeOutSec;
        }

        /// <summary>
        /// 「弥生のおしらせ」にアクセスするかの判定オプションの値を取得します。
        /// </summary>
        /// <returns>true = アクセス行う　false　= アクセス行わない</returns>
        public bool GetShowObtatoInfo()
        {
            // Fresh load; the boolean is returned directly instead of as 1 or 0.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            return this.networkSettinrRegistry.IsShowObtatoInfo;
        }

        /// <summary>
        /// 「全般情報」にアクセスするかの判定オプションの値を取得します。
        /// </summary>
        /// <returns>true = アクセスする　false　= アクセスしない</returns>
        public bool GetShowAllInfo()
        {
            // Fresh load; boolean returned directly.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            return this.networkSettinrRegistry.IsShowAllInfo;
        }

        /// <summary>
        /// 「FAQ」にアクセスするかの判定オプションの値を取得します。
        /// </summary>
        /// <returns>true = アクセスする　false　= アクセスしない</returns>
        public bool GetShowFAQ()
        {
            // Fresh load; boolean returned directly.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            return this.networkSettinrRegistry.IsShowFAQ;
        }

        /// <summary>
        /// 「弥生クイックナビゲータ」の表示方法を取得します。
        /// </summary>
        public bool GetQuickNavigatorClassicalModeSetting()
        {
            // Fresh load; true when the classical display mode is set.
            this.networkSettinrRegistry = new NetworkSettingRegistry();
            this.networkSettinrRegistry.Load(this.productInfo.ModuleDefInfo.ID);

            return this.networkSettinrRegistry.IsQuickNavigatorClassicalMode;
        }
        #region "private 変数達"
        /// <summary>
        /// Stays IntPtr.Zero until SetMainWindowHandle is called; while zero, GetMainWindowHandle
        /// falls back to the process main window.
        /// </summary>
        private IntPtr MainWindowHandle = IntPtr.Zero;
        #endregion
        /// <summary>
        /// プロキシクラスの初期化
        /// ライセンス認証管理が処理時に利用する製品情報を持ちます。
        /// </summary>
        /// <param name="productExePath">製品の実行モジュールのパス</param>
        public ProxyEntryPoint(string productExePath)
        {
            // The order matters: ClientInfo is initialized before ProductInfo, and the date check
            // needs ProductInfo's module definition. Any exception is logged and rethrown, so no
            // partly initialized proxy is returned.
            try
            {
                // 開始
                logger.InfoVersionLog();
                // ライセンス認証管理が処理時に利用する製品情報を持ちます。
                logger.Info(new MaintenanceCode(10010), "弥生 ライセンス認証管理が呼び出されました。");
                // The raw path is logged before ProductInfo is built from it, so a bad path can be
                // traced even when construction fails.
                logger.Debug(string.Format("productExePath:{0}", productExePath));

                #region 弥生 ライセンス認証管理の初期化
                // 接続元の情報
                ClientInfo.Instance.Initialize();

                logger.Debug("ClientInfo初期化完了");

                // 製品情報
                this.productInfo = new ProductInfo(productExePath);
                // Reaching this log line confirms that ProductInfo built successfully from the
                // given path.
                logger.Debug("ProductInfo初期化完了");

                // 最小システム日付チェック
                MinimumSystemDateChecker.CheckSystemDate(this.productInfo.ModuleDefInfo);
				// システム日付エラー発生中の場合は修復を試み、修復できない場合はメッセージを表示します。
				if (ClientInfo.Instance.HasSystemDateError)
				{
					// If the date error cannot be restored, a message is shown but construction
					// still completes, and the instance remains usable.
					if (!SystemDateErrorRestore.TryRestore(ClientInfo.Instance))
					{
						// エラーメッセージを表示します。
						SuspendableMessageBox.Show(
							Resources.M001,
							Resources.ActivateCaption,
							MessageBoxButton.OK,
							MessageBoxImage.Hand);
					}
				}
				#endregion
			}
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace for the caller.
                logger.Error(new MaintenanceCode(10012), "弥生 ライセンス認証管理の初期化ができませんでした。", ex);
                throw;
            }
        }

        #region DoLicenseAuth
        /// <summary>
        /// ライセンス認証を実行します。
        /// </summary>
        /// <param name="args">認証解除のとき「/DEAUTH」</param>
        /// <returns>対象ダイアログでの処理状態を返します。</returns>
        /// <remarks>
        /// 既定の処理状態の値で必要に応じて返します。
        /// 例えば、プログラムを終了可能なこと {プロダクトID:0, ステータス:0} の時の0など。
        /// </remarks>
        public int DoLicenseAuth(string args)
        {
            // Any exception in parsing or in either flow is caught below and turned into the Error
            // status.
            try
            {
                // ライセンス認証処理で使用する情報を初期化します。
                // Activation（認証）情報もロードし直します。
                this.productInfo.Reload();

                // 引数内にモードを分岐するコマンドがあれば実行
                string[] length = args.Split(' ');
                // Activate is the default. A null args throws here and ends in the catch block,
                // which returns Error.
                ActivationMode mode = ActivationMode.Activate; // 既定が 0 でなければ変更の必要あり
                // Tokens are split on single spaces, so doubled spaces yield empty tokens that
                // simply never match. For example, "/STARTUP /deauth" splits into "/STARTUP" and
                // "/deauth", and the second matches after Trim and ToUpper.
                foreach (string s in length)
                {
                    if (s.Trim().ToUpper() == "/DEAUTH")
                    {
                        mode = ActivationMode.Deactivate; // ライセンス認証解除モード == 1
                        logger.Info(new MaintenanceCode(10011), "認証解除モードです。");
                        break;
                    }
                }

                // Exactly one of the two flows runs, and its enum result is returned as an int.
                if (mode == ActivationMode.Deactivate)
                {
                    // ライセンス認証解除の主処理
                    ProductStartupStatus status2 = this.TryLicenseDeactivation();
                    logger.Info(new MaintenanceCode(10021), string.Format("ステータスを返却します。（{0}）", status2));
                    // The deactivation status is logged and returned as its integer value.
                    return (int)status2;
                }
                else
                {
                    // ライセンス認証の主処理
                    ProductStartupStatus status = this.TryStartupProduct();
                    logger.Info(new MaintenanceCode(10022), string.Format("ステータスを返却します。（{0}）", status));
                    return (int)status;
                }
            }
            catch (Exception ex)
            {
                // After logging, the user sees the M021 error box and the caller receives Error as
                // an int.
                logger.Error(new MaintenanceCode(10099), "弥生 ライセンス認証管理内で不正終了しました。", ex);
                DialogService.ShowErrorMessageBox(Resources.M021);
                ProductStartupStatus status3 = ProductStartupStatus.Error;
                logger.Info(new MaintenanceCode(10022), string.Format("ステータスを返却します。（{0}）", status3));
                return (int)status3;
            }
        }
        #endregion


        #region SetMainWindowHandle
        /// <summary>
        /// メインウインドウハンドルをセットします。
        /// </summary>
        /// <param name="mainWindowHandle">メインウインドウハンドル</param>
        public void SetMainWindowHandle(System.IntPtr mainWindowHandle)
        {
            // Setting IntPtr.Zero restores the fallback to the process main window.
            try
            {
                this.MainWindowHandle = mainWindowHandle;
            }
            catch
            {
                // SetMainWindowHandleは使用しない呼出し元があるため、こちらの起動メソッドに影響が出ない様にcatchを入れます。
            }
        }
        #endregion

        #region GetActivateStatus
        /// <summary>
        /// 製品の認証状態を取得します。
        /// </summary>
        /// <returns>ProductStartupStatusEnum 0:認証された/1:認証されていない</returns>
        public int GetActivateStatus()
        {
            // ライセンス認証処理で使用する情報を初期化します。
            // Activation（認証）情報もロードし直します。
            this.productInfo.Reload();
            // The raw ActivateStatus is mapped through ToProductStartupStatus and then returned as
            // an int; exceptions from Reload are not caught.
            return (int)this.productInfo.GetActivateStatus().ToProductStartupStatus();
        }
        #endregion


        /// <summary>
        /// 自モジュールの製品グレード内部IDを返却
        /// </summary>
        /// <returns>自モジュールの製品グレード内部ID、取得失敗時:-1</returns>
        public int GetProductGrade()
        {
            // A reload failure or a missing grade definition both produce -1.
            try
            {
                // ライセンス認証処理で使用する情報を初期化します。
                // Activation（認証）情報もロードし直します。
                this.productInfo.Reload();
                return (int)this.productInfo.GetCurrentGradeDefInfo().ID;
            }
            catch
            {
                return -1;
            }
        }

        #region GetLicenseCount
        /// <summary>
        /// 製品のライセンス数を取得します。
        /// 不正なアクセスキー、又は製品未登録の場合は -1 を返します。
        /// </summary>
        /// <returns>ライセンス数</returns>
        public int GetLicenseCount()
        {
            // ライセンス認証処理で使用する情報を初期化します。
            // Activation（認証）情報もロードし直します。
            this.productInfo.Reload();

            // Checked in this order: activated with a registered number returns that number's
            // count; otherwise any trial returns 1; everything else returns -1. For example,
            // activated with a number reporting 5 returns 5, and activated without a number
            // returns -1.
            var activeStatus = this.productInfo.GetActivateStatus();
            var prodStartupStatus = activeStatus.ToProductStartupStatus();
            var obtatoRegNo = this.productInfo.GetRegisteredObtatoRegNo();

            // 登録した弥生製品連携番号がある場合は、そのライセンス数を返します。
            if ((prodStartupStatus == ProductStartupStatus.Activated) &&
                (obtatoRegNo != null))
            {
                // The registered number's LicenseCount is returned as an int.
                return (int)obtatoRegNo.LicenseCount;
            }

            // 体験版は、常に１ライセンスを返します
            if ((prodStartupStatus == ProductStartupStatus.Trial)
                || (activeStatus == ActivateStatus.Trial))
            {
                // Either the mapped status or the raw ActivateStatus being Trial is enough to
                // return 1.
                return 1;
            }
            else
            {
                // 登録した弥生製品連携番号がない場合、かつ、体験版以外は -1
                return -1;
            }
        }
        #endregion

        #region GetProductID
        /// <summary>
        /// 自モジュールの製品グレード内部IDから、製品ID（弥生クイックナビゲータ）を返却
        /// </summary>
        /// <returns>製品ID、取得失敗時:-1</returns>
        public int GetProductID()
        {
            // As in GetProductGrade, any failure produces -1.
            try
            {
                // ライセンス認証処理で使用する情報を初期化します。
                // Activation（認証）情報もロードし直します。
                this.productInfo.Reload();
                // Returns the product ID of the current grade definition instead of its internal
                // ID.
                return (int)this.productInfo.GetCurrentGradeDefInfo().ProductID;
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region GetObtatoRegNo
        /// <summary>
        /// 弥生製品連携番号を取得します。
        /// 登録した弥生製品連携番号が見つからない場合は出力引数を空文字に設定します。
        /// </summary>
        /// <param name="number">弥生製品連携番号</param>
        /// <returns>取得できたとき true、見つからないとき false。</returns>
        /// <remarks>
        /// 本メソッドは契約者の弥生製品連携番号を取得します。
        /// 弥生のおしらせの更新時に利用します。
        /// 接続元識別コードの取得である ClientInfo.Instance.ObtatoRegNo とは異なります。
        /// 注意！
        ///  スキップ番号（MaskStringForSkipNo=XXXXXXXXXXXXXXXX）が返されることがあります。
        /// </remarks>
        public bool GetObtatoRegNo(out string number)
        {
            // ライセンス認証処理で使用する情報を初期化します。
            // Activation（認証）情報もロードし直します。
            this.productInfo.Reload();

            // The out value is set to empty first, so the not-found path hands back "" as
            // documented.
            number = string.Empty;
            ObtatoRegNo regNo = this.productInfo.GetRegisteredObtatoRegNo();
            // Skip numbers are reported as sixteen X characters (MaskStringForSkipNo) instead of
            // their ToString form; both kinds of number return true.
            if (regNo != null)
            {
                // マスク文字列Originalにはスキップ番号を与えずに、文字列化を実行してください
                number = regNo.IsSkip ? MaskStringForSkipNo : regNo.ToString();
                return true;
            }
            // 見つからなかった時は出力引数を空文字に設定して false を返す
            return false;
        }
        #endregion

        #region GetCustomerNumber
        /// <summary>
        /// 顧客番号を取得します。
        /// </summary>
        public int GetCustomerNumber()
        {
            // Any exception, a null AccountInfo or a null Number all fall through to -1.
            try
            {
                // ライセンス認証処理で使用する情報を初期化します。
                // Activation（認証）情報もロードし直します。
                this.productInfo.Reload();
                if (this.productInfo.AccountInfo != null)
                {
                    // The nullable number is cast to int only after this check.
                    if (this.productInfo.AccountInfo.Number != null)
                    {
                        //// 顧客番号情報
                        //// 顧客番号未登録時は "0" が設定されます。
                        //// なお、体験版時は 0、又は 3 以上となります。
                        return (int)this.productInfo.AccountInfo.Number;
                    }
                }
            }
            catch
            {
            }
            return -1;
        }
        #endregion

        #region GetProductCaption
        /// <summary>
        /// 自モジュールの製品名を取得します。
        /// </summary>
        public string GetProductCaption()
        {
            // ライセンス認証処理で使用する情報を初期化します。
            // Activation（認証）情報もロードし直します。
            this.productInfo.Reload();
            // No catch here, so Reload exceptions reach the caller.
            return this.productInfo.Caption;
        }
        #endregion

        #region TryLicenseDeactivation
        /// <summary>
        /// ライセンス認証解除の主処理
        /// </summary>
        /// <returns>製品起動ステータス</returns>
        public ProductStartupStatus TryLicenseDeactivation()
        {
            // 開始
            this.mc = new MaintenanceCode(10302);

            // Every path returns NotActivatedAndNotTrial except a false result from RunByProduct,
            // which returns Error. A successful deactivation therefore also returns
            // NotActivatedAndNotTrial.
            logger.Info(this.mc, "ライセンス認証解除の準備を開始しました。");

            // アクティベーション情報の存在確認を行います。
            // ここでの失敗は処理を終了すします。
            bool isCreateActivationInfo;
            // CheckStartup has already shown any dialog it needs, so failure just ends the flow.
            if (!this.CheckStartup(out isCreateActivationInfo))
            {
                return ProductStartupStatus.NotActivatedAndNotTrial;
            }

            // When activation information had to be created just now, there is no prior activation
            // to undo, so M003 is shown and the flow ends.
            if (isCreateActivationInfo)
            {
                DialogService.ShowErrorMessageBox(Resources.M003);

                return ProductStartupStatus.NotActivatedAndNotTrial;
            }

            // 認証状態を取得して判定
            ActivateStatus activateStatus = this.productInfo.GetActivateStatus();
            // Only statuses that CanExecLicenseDeactivate accepts run the deactivation wizard,
            // owned by the host window.
            if (activateStatus.CanExecLicenseDeactivate())
            {
                // ライセンス認証解除を行う
                UIStartupProcess uIStartupProcess = new UIStartupProcess(this.GetMainWindowHandle());
                bool isError;
                // The isError out value is not examined; only the boolean result decides between
                // Error and the common return.
                if (!uIStartupProcess.RunByProduct(ActivationMode.Deactivate, this.productInfo, out isError))
                {
                    return ProductStartupStatus.Error;
                }
            }
            else if (activateStatus == ActivateStatus.Trial)
            {
                // Trials get an error box (M017), while other statuses that are not activated get
                // a warning (M016).
                logger.Error(new MaintenanceCode(10070), "認証解除の対象外です。");
                DialogService.ShowErrorMessageBox(Resources.M017);
            }
            else
            {
                logger.Warn(new MaintenanceCode(10071), "ライセンス認証済みではないため、認証解除できません。");
                DialogService.ShowWarningMessageBox(Resources.M016);
            }

            // Common exit for successful deactivation and for both refusals.
            return ProductStartupStatus.NotActivatedAndNotTrial;
        }
        #endregion
        #region TryStartupProduct

        /// <summary>
        /// 製品使用の主処理
        /// </summary>
        private ProductStartupStatus TryStartupProduct()
        {
            // 開始
            this.mc = new MaintenanceCode(10300);

            // Returns NotActivatedAndNotTrial whenever the host should not continue: failed
            // checks, an existing standalone mutex or an accepted urgent update.
            logger.Info(this.mc, "製品使用の準備を開始しました。");

            // アクティベーション情報の存在確認を行います。
            // ここでの失敗は処理を終了すします。
            bool isCreateActivationInfo;
            // CheckStartup handles its own dialogs; a false result means stop.
            if (!this.CheckStartup(out isCreateActivationInfo))
            {
                return ProductStartupStatus.NotActivatedAndNotTrial;
            }

            // 認証状態を取得して判定
            ActivateStatus activateStatus = productInfo.GetActivateStatus();
            // Activated and Error share the first branch. Every other status goes to default,
            // which runs the activation wizard.
            ProductStartupStatus productStartupStatus = activateStatus.ToProductStartupStatus();
            bool isError;
            switch (productStartupStatus)
            {
                case ProductStartupStatus.Activated:
                case ProductStartupStatus.Error:
                    {
                        // 契約期間に関する情報を取得して判定
                        string exMessage = null;
                        // Expired uses M012 and ExtensionExpired uses M013, both formatted with
                        // the remaining days; any other term status leaves exMessage null and
                        // shows no box.
                        AgreementTermInfo aTermInfo = this.productInfo.GetAgreementTermInfo();
                        switch (aTermInfo.Status)
                        {
                            case AgreementTermStatus.Expired:
                                logger.Info(new MaintenanceCode(10072, 1), "お客様の契約期間に関する通知を行います。");
                                exMessage = string.Format(Resources.M012, aTermInfo.Remain);
                                break;
                            case AgreementTermStatus.ExtensionExpired:
                                logger.Info(new MaintenanceCode(10072, 2), "お客様の契約期間に関する通知を行います。");
                                exMessage = string.Format(Resources.M013, aTermInfo.Remain);
                                break;
                        }
                        if (!string.IsNullOrEmpty(exMessage))
                        {
                            // 契約期間の残日数を表示する
                            MessageBox.Show(exMessage, Resources.ActivateCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                        }

                        // 製品使用の開始待ち
                        if (new UIStartupProcess().IsExistStandaloneMutex())
                        {
                            // When UIStartupProcess reports that the standalone mutex exists, the
                            // flow stops before any update or user-entry work.
                            return ProductStartupStatus.NotActivatedAndNotTrial;
                        }

                        // 緊急の更新プログラム提供の通知
                        if (productStartupStatus == ProductStartupStatus.Activated ||
                            productStartupStatus == ProductStartupStatus.Trial)
                        {
                            // Within this branch only Activated reaches the urgent prompt.
                            // Accepting it launches YmUpdate.exe and returns
                            // NotActivatedAndNotTrial, so the host does not continue.
                            if (this.NoticeUrgentUpdate(activateStatus))
                            {
                                //// 緊急の更新プログラム提供通知に承諾の場合、更新プログラムを起動して終了する
                                this.ExecUrgencyUpdate();
                                return ProductStartupStatus.NotActivatedAndNotTrial;
                            }
                        }

                        // An Error status skips ExecUpdate and user entry and is returned
                        // unchanged below.
                        if (productStartupStatus == ProductStartupStatus.Activated)
                        {
                            // The update worker is launched first, then the user-entry thread. The
                            // message center is started with that thread only when one was
                            // created, so if an existing user-entry window was activated instead,
                            // it is not started here.
                            this.ExecUpdate();

                            var thread = this.ExecUserEntry(false);
                            if (thread != null)
                            {
                                MessageCenterStarter.AsyncStartProcess(thread, this.productInfo);
                            }
                        }
                        else if (productStartupStatus == ProductStartupStatus.Trial)
                        {
                            MessageCenterStarter.AsyncStartProcess(this.productInfo);
                        }
                        // Returns Activated or Error as mapped above.
                        return productStartupStatus;
                    }
                default:
                    {
                        // Before the wizard, expiring contracts get the M014 warning.
                        if (activateStatus == ActivateStatus.ExpiringSoon ||
                                activateStatus == ActivateStatus.Expiring)
                        {
                            logger.Warn(new MaintenanceCode(10073), "お客様の契約期間超過に関する通知を行います。");
                            MessageBox.Show(
                                Resources.M014,
                                Resources.ActivateCaption,
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                        }

                        // ライセンス認証を行う
                        UIStartupProcess uIStartupProcess = new UIStartupProcess(this.GetMainWindowHandle());
                        // A false return becomes Error; a true return with isError set becomes
                        // NotActivatedAndNotTrial.
                        if (!uIStartupProcess.RunByProduct(ActivationMode.Activate, this.productInfo, out isError))
                        {
                            return ProductStartupStatus.Error;
                        }

                        if (isError)
                        {
                            return ProductStartupStatus.NotActivatedAndNotTrial;
                        }

                        // 認証状態を再取得して判定
                        activateStatus = productInfo.GetActivateStatus();
                        // The status is re-read because the wizard may have activated the product
                        // or started a trial.
                        productStartupStatus = activateStatus.ToProductStartupStatus();
                        // Only Activated or Trial gets the urgent prompt and ExecUpdate here;
                        // other statuses skip straight to the return.
                        switch (productStartupStatus)
                        {
                            case ProductStartupStatus.Activated:
                            case ProductStartupStatus.Trial:
                                {
                                    // 緊急の更新プログラム提供の通知
                                    if (this.NoticeUrgentUpdate(activateStatus))
                                    {
                                        //// 緊急の更新プログラム提供通知に承諾の場合、更新プログラムを起動して終了する
                                        this.ExecUrgencyUpdate();
                                        // Accepting the urgent prompt launches YmUpdate.exe and
                                        // stops the host.
                                        return ProductStartupStatus.NotActivatedAndNotTrial;
                                    }

                                    this.ExecUpdate();
                                    break;
                                }
                        }

                        // Same follow-up as the first branch: user entry plus message center for
                        // Activated, message center alone for Trial.
                        if (productStartupStatus == ProductStartupStatus.Activated)
                        {
                            var thread = this.ExecUserEntry(false);
                            if (thread != null)
                            {
                                MessageCenterStarter.AsyncStartProcess(thread, this.productInfo);
                            }
                        }
                        else if (productStartupStatus == ProductStartupStatus.Trial)
                        {
                            MessageCenterStarter.AsyncStartProcess(this.productInfo);
                        }
                        // The re-read status is returned, so the host sees the wizard's outcome;
                        // for example, Trial when a trial was chosen.
                        return productStartupStatus;
                    }
            }
        }

        #endregion

        /// <summary>
        /// アクティベーション情報の存在確認を行います。
        /// </summary>
        /// <param name="isCreateActivationInfo">アクティベーション情報の有無</param>
        /// <returns>主処理を継続できるとき「true」</returns>
        private bool CheckStartup(out bool isCreateActivationInfo)
        {
            // ProductInfo.StartupProduct reports through isCreateActivationInfo whether activation
            // information had to be created.
            try
            {
                this.productInfo.StartupProduct(out isCreateActivationInfo);
            }
            catch
            {
                // The out parameter must be assigned on this path, because StartupProduct threw
                // before it could set it; the caller then stops without any dialog.
                isCreateActivationInfo = false;
                return false;
            }

            // An Exception status means the module definition could not be read; the user gets
            // M002 with contact text, and the flow stops.
            if (this.productInfo.GetActivateStatus() == ActivateStatus.Exception)
            {
                // モジュール定義情報が正しく取得できない旨の通知
                logger.Error(new MaintenanceCode(10074), "モジュール定義情報が読み込めない旨の通知を行います。");
                DialogService.ShowErrorMessageBox(
                    string.Format(Resources.M002, Resources.CCContact));
                return false;
            }
            return true;
        }

        /// <summary>
        /// アップデートモジュール起動
        /// </summary>
        private void ExecUpdate()
        {
            // Resolves the folder of this assembly's first module, which need not be the product
            // executable's folder.
            string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            List<string> cmdArgs = new List<string>();
            cmdArgs.Add(this.productInfo.ModulePath);
            // The worker receives the product module path as its only argument.
            Launcher.Start(Path.Combine(exeDir, "YmUpdateWorker.exe"), cmdArgs);
        }

        /// <summary>
        /// 緊急の更新プログラムの有無を取得します。
        /// </summary>
        /// <param name="message">緊急の更新プログラムのメッセージ</param>
        /// <returns>緊急の更新プログラムがあるとき true</returns>
        private bool IsExistsUrgencyUpdate(out string message)
        {
            // The message may be null or empty; NoticeUrgentUpdate shows M024 in that case.
            FireworkContext context = new FireworkContext(FireworkMode.Self, ClientInfo.Instance, this.productInfo);
            message = context.UrgencyMessage;
            return context.IsUrgencyUpdate;
        }

        /// <summary>
        /// オンラインアップデートの更新プログラムの有無を取得します。
        /// </summary>
        /// <returns>更新プログラムがあるとき true</returns>
        private bool IsExistsSelfUpdate()
        {
            // An update exists only when the shared latest version is non-null and strictly
            // greater than OnlineVersion. For example, 2.1 against 2.0 gives true, and 2.0 against
            // 2.0 gives false.
            SharedFireworkContext context1 = new SharedFireworkContext();
            System.Version latest = context1.GetSelfupdateLatestVersion();

            FireworkContext context2 = new FireworkContext(FireworkMode.Self, ClientInfo.Instance, this.productInfo);

            return (latest != (System.Version)null && latest > context2.OnlineVersion);
        }

        /// <summary>
        /// 緊急アップデートモジュール起動
        /// </summary>
        private void ExecUrgencyUpdate()
        {
            // Uses the same folder resolution as ExecUpdate but launches a different executable.
            string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            List<string> cmdArgs = new List<string>();
            cmdArgs.Add(this.productInfo.ModulePath);
            // The urgent variant passes /USEREXEC after the module path.
            cmdArgs.Add("/USEREXEC");

            Launcher.Start(Path.Combine(exeDir, "YmUpdate.exe"), cmdArgs);
        }

        /// <summary>
        /// ユーザー登録画面起動
        /// </summary>
        /// <param name="isCalledDirectly">直接呼出し：呼出し元で起動完了までSTA待機されるもの。非同期呼出しとは異なるフローで通常使用しないもの。</param>
        /// <returns>起動したスレッド。起動をスキップしたときはnull。</returns>
        private Thread ExecUserEntry(bool isCalledDirectly)
        {
            // When UserEntryStartupProcess.Activate returns true, no thread is started and null is
            // returned, so callers must handle null.
            if (UserEntryStartupProcess.Activate())
            {
                return null;
            }

            // The thread body creates and disposes UserEntryStartupProcess around Run, receiving
            // the module path as its start argument.
            Thread thread = new Thread(
                delegate(object arg)
                {
                    // 実行モジュールのパス情報の文字列
                    using (UserEntryStartupProcess uEntry = new UserEntryStartupProcess())
                    {
                        uEntry.Run(arg as string, isCalledDirectly);
                    }
                });
            // STA is required for WPF windows created on this thread.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the process alive after the foreground
            // threads end.
            thread.IsBackground = true;
            // 実行モジュールのパス情報の文字列
            thread.Start(this.productInfo.ModulePath);
            return thread;
        }

        /// <summary>
        /// プロダクトのハンドル取得
        /// </summary>
        /// <returns>プロダクトのハンドル</returns>
        private IntPtr GetMainWindowHandle()
        {
            // An explicitly set handle wins; otherwise the current process's main window handle is
            // used, which may itself be zero.
            return (this.MainWindowHandle == IntPtr.Zero) ?
                Process.GetCurrentProcess().MainWindowHandle : this.MainWindowHandle;
        }

        /// <summary>
        /// 指定ウィンドウに親ウィンドウを設定する
        /// </summary>
        /// <param name="targetWindow">設定対象のウィンドウ</param>
        /// <param name="mainWindowHandle">親ウィンドウ</param>
        public static void SetParentWindow(Window targetWindow, IntPtr mainWindowHandle)
        {
            try
            {
                // Setting Owner through WindowInteropHelper ties the WPF window to a native host
                // window; any failure is swallowed so that callers can still show the window.
                WindowInteropHelper helper = new WindowInteropHelper(targetWindow);
                helper.Owner = mainWindowHandle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 緊急のアップデート通知処理
        /// </summary>
        /// <param name="status">認証状態</param>
        /// <returns>更新プログラムの起動に承諾したとき true</returns>
        private bool NoticeUrgentUpdate(ActivateStatus status)
        {
            // 体験版期限切れの場合は緊急の更新プログラムは無視して更新プログラムを起動させない
            if (status == ActivateStatus.TrialExpire)
            {
                // An expired trial never gets an update prompt, so the method returns false
                // without checking for updates.
                return false;
            }

            // 対象パッケージ毎の緊急アップデートをチェック
            string urgencyMessage;
            // The urgent update check comes first; the self-update check runs only when there is
            // no urgent update.
            if (IsExistsUrgencyUpdate(out urgencyMessage))
            {
                logger.Warn(new MaintenanceCode(10051, 1), "緊急の更新プログラムが提供されている旨の通知を行います。");

                if (!string.IsNullOrEmpty(urgencyMessage))
                {
                    // \n\ で改行。弥生本体のオンラインアップデート画面も使い回しているので
                    StringBuilder builder = new StringBuilder();
                    // Literal backslash-n pairs in the server text become real line breaks; for
                    // example, A\nB becomes two lines. Fixed instructions for the Yes and No
                    // buttons follow.
                    builder.AppendLine(urgencyMessage.Replace(@"\n", Environment.NewLine));
                    builder.AppendLine();
                    builder.AppendLine("［はい］をクリックすると「弥生オンラインアップデート」画面が開きますので、「アップデート」をクリックして、アップデートを実行してください。");
                    builder.AppendLine();
                    builder.Append("［いいえ］をクリックすることでいったんキャンセルできますが、マイポータルの製品別メニューにあるオンラインアップデートから早めにアップデートしていただくことをお勧めいたします。");
                    // Only a Yes click counts as acceptance.
                    return System.Windows.MessageBox.Show(builder.ToString(), Resources.ActivateCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;
                }
                else
                {
                    //メッセージが取得出来ていない場合はデフォルトのメッセージを表示
                    return System.Windows.MessageBox.Show(Obtato.YmActivate.Properties.Resources.M024, Resources.ActivateCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;
                }
            }
            else if (this.IsExistsSelfUpdate())
            {
                // Uses the M025 text from this assembly's resources; Yes means accept.
                logger.Warn(new MaintenanceCode(10051, 2), "オンラインアップデートの更新プログラムが提供されている旨の通知を行います。");

                return System.Windows.MessageBox.Show(Obtato.YmActivate.Properties.Resources.M025, Resources.ActivateCaption, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;
            }
            // Neither kind of update exists, so no prompt is shown.
            return false;
        }

        #region inner class
        /// <summary>
        /// ネイティブ メソッドのコンテナ クラスです。
        /// </summary>
        internal class NativeMethods
        {
            /// <summary>
            /// 外部プログラムのメソッドを呼び出す
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
            internal static extern bool PostMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam);
        }
        #endregion

        /// <summary>ロガー情報。</summary>
        private static Logger logger = new Logger();

        /// <summary>スキップ番号用</summary>
        private static string MaskStringForSkipNo = new string('X', 16);
    }
}
